/*
 * Editor-creatable asset holding an ordered list of Sprites in imagenes.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "ImageDB", menuName = "DB/ImageDB")]
public class DB_Images : ScriptableObject
{
    public List<Sprite> imagenes = new List<Sprite>();
}
