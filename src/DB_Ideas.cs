/*
 * Editor-creatable asset that stores a serialized list of IdeaData entries.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "IdeasDB", menuName = "DB/IdeasDB")]
public class DB_Ideas : ScriptableObject
{
    public List<IdeaData> Ideas = new List<IdeaData>();
}
