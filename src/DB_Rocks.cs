/*
 * Editor-created asset holding TipoPiedra entries, each a list of rocas sprites plus one picada
 * sprite.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "RocksDB", menuName = "DB/RocksDB")]
public class DB_Rocks : ScriptableObject
{
    public List<TipoPiedra> tipoPiedra = new List<TipoPiedra>();
}

[System.Serializable]
public class TipoPiedra
{
    public List<Sprite> rocas = new List<Sprite>();
    public Sprite picada;
}
