/*
 * One page layout: a description and its ordered list of Viñieta entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PageLayout
{   
    [SerializeField] public string descripcion;
    [SerializeField] public List<Viñieta> viñietas = new List<Viñieta>();
}
