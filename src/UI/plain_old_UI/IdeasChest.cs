/*
 * Keeps the player's ideas as a list of ints; CanAdd compares the count with capacidad, while Add
 * and Load append without checking it, and Remove drops only the first matching id.
 */
using System.Collections.Generic;
using UnityEngine;

//El cofre de ideas del jugador
public class IdeasChest : MonoBehaviour
{
    public int capacidad;
    public List<int> ideas = new List<int>();

    public void Clear()
    {
        ideas.Clear();
    }

    public void Load(List<int> guardadas)
    {
        ideas.AddRange(guardadas);
    }

    public bool CanAdd()
    {
        return ideas.Count < capacidad;
    }

    public void Add(int idea)
    {
        ideas.Add(idea);
    }

    public void Remove(int idea)
    {
        ideas.Remove(idea);
    }
}
