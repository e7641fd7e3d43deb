/*
 * Serializable description of one page: its name, id and background imagen, plus lists of the
 * elements placed on it: idea button slots, switcheable images with an imagenA and imagenB, text
 * boxes, zoom panels, time panels and debug texts. Several element kinds carry a viñeta number,
 * while layoutNumber, IntroPanelKey, viñetasID and the border settings apply to the page as a
 * whole. Every list on a page starts empty, not null.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Pagina
{
    public string name;
    public int id;
    public Sprite imagen;
    public List<SerializableIdeaBtnData> botones = new List<SerializableIdeaBtnData>();
    public List<SerializableSwitcheableImage> swImages = new List<SerializableSwitcheableImage>();
    public List<SerializableTextBox> textbox = new List<SerializableTextBox>();
    public List<SerializableZoomPanel> zoomPanel = new List<SerializableZoomPanel>();
    public List<SerializableTimePanel> timePanel = new List<SerializableTimePanel>();
    public List<SerializableDebugText> debugText = new List<SerializableDebugText>();
    public bool haveSpecialBorders;
    public float specialBorder;
    public string IntroPanelKey = "";
    public List<string> viñetasID = new List<string>();
    public int layoutNumber;
}

[System.Serializable]
public class SerializableIdeaBtnData
{
    public int id;//idea con la que empieza el slot
    public float posX, posY;
    public bool isVertical, isDK, isFlip;
    public int viñeta;
}

[System.Serializable]
public class SerializableSwitcheableImage
{
    public int viñeta;
    public Sprite imagenA, imagenB;
    public Vector3 pos, scale;
    public int sfx;
}

[System.Serializable]
public class SerializableTextBox
{
    /// <summary>
    /// Defaults for a box made in code or read without these fields: empty key and texto, white
    /// background, black text and font size 40.
    /// </summary>
    public string key = "";
    public string texto = "";
    public float posX, posY, sizeW, sizeH;
    public Color backgroundColor = Color.white;
    public bool specialTxtColor;
    public Color textColor = Color.black;
    public bool specialAlineation;
    public TextAnchor alineation;
    public int fontSize = 40;
    public Font fuente;
}

[System.Serializable]
public class SerializableZoomPanel
{
    public bool isZoomeable;
    public int viñetaRelacionada;
    public Vector2 marcoSize;
    public List<Sprite> frames = new List<Sprite>();
    /// <summary>
    /// Starts as a zero-length array, so code that loops over it meets no null unless something
    /// assigns one.
    /// </summary>
    public Sprite[] defondo = new Sprite[0];
}

[System.Serializable]
public class SerializableTimePanel
{
    public bool isInteractable;
    public Sprite nueva, vieja;
}

[System.Serializable]
public class SerializableDebugText
{
    public string texto;
}
