/*
 * Holds the chapter buttons; Desbloquear makes every one of them clickable.
 */
using UnityEngine;
using UnityEngine.UI;

public class Botonera : MonoBehaviour
{
    public Button[] botones;

    public void Desbloquear()
    {
        foreach (Button boton in botones)
        {
            boton.interactable = true;
        }
    }
}
