/*
 * JSON shape of a language file: items, each a key and value.
 */
using UnityEngine;

[System.Serializable]
public class LocalizationData
{
    public LocalizationItem[] items;
}

[System.Serializable]
public class LocalizationItem
{
    public string key;
    public string value;
}
