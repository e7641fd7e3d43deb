/*
 * Asset, creatable from the Create menu, holding the list of page layouts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
[CreateAssetMenu]
public class LayoutDB : ScriptableObject
{
    [SerializeField] public List<PageLayout> layouts = new List<PageLayout>();
}
