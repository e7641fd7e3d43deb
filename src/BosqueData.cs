/*
 * Serializable sprite holders for the forest: two side lists for each kind of forest, both
 * starting empty, and one image per scratch mark.
 */
using System.Collections.Generic;
using UnityEngine;

//Los lados del bosque por paso del camino (0..4)
[System.Serializable]
public class BosqueNormal
{
    public List<Sprite> ladoA = new List<Sprite>();
    public List<Sprite> ladoB = new List<Sprite>();
}

[System.Serializable]
public class BosqueFlorecido
{
    public List<Sprite> ladoA = new List<Sprite>();
    public List<Sprite> ladoB = new List<Sprite>();
}

[System.Serializable]
public class Rasguños
{
    public Sprite imagen;
}
