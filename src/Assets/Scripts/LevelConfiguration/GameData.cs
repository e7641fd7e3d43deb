/*
 * Serializable player save state. It holds chapter and page position, collected ideas, per-level
 * visit records, card-game state, path flags, language and volume, and the constructor sets a
 * fresh-game default for each field. AddLevelVisited records a level only the first time its name
 * appears, creating one idea slot per button entry and one false flag per switchable image.
 * FindLevel and IsLevelVisited look levels up by name, and LevelVisited exposes index-based access
 * to those per-level lists.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class GameData
{
    public enum CardType { Fire, Water, Grass, None}


    // **********CARTAS DE F1*********

    [System.Serializable]
    public struct JugadorDeCartas
    {
        public List<CardType> historial;
        public CardType[] cartasKai;
        public CardType[] cartasRival;
        public int golpesMesaTemplo;
        public int indexHistorial;
        public int turno;
        public bool ganaKai;
        public bool[] primeraVezEnTurno;
        public int[] primeraVezIdea;


    }

    public int turnoF1;
    public bool ganaKaiF1;
    public int[] cartasKaiF1;


   // **********FIN CARTAS DE F1*********
    public bool isTapa;
    public int currentPageNumber;
    public int currentPageID;
    public int currentChapter;
    public int maxChapter;
    public bool advicePrevPortada;
    public bool cap1Puente;

    public bool cap01;
    public bool cap02;
    public bool cap03;
    public bool cap04;
    public bool cap05;
    public bool cap06;

    public int intentosPortada;
    public List<int> playerIdeas;
    public List<LevelVisited> levelsVisited;
    public Level currentLevel;
    public Level bookmarkedLevel;
    public bool haveBookMark;
    public JugadorDeCartas jugadorDeCartas;
    public List<bool> caminoBosque;
    public List<bool> caminoEstatua;
    public List<bool> caminoKai;
    public bool tieneEspada;

    public int lenguaje;
    public float volume;
    public List<int> ideasCopiadas;


    public GameData()
    {
        turnoF1 = 0; ganaKaiF1 = false; cartasKaiF1 = new int[3];
        isTapa = true;
        currentPageID = 0;
        currentPageNumber = 1;
        currentChapter = 0;

        advicePrevPortada = false;
        cap1Puente = false;

        intentosPortada = 0;
        playerIdeas = new List<int>();
        levelsVisited = new List<LevelVisited>();
        currentLevel = null;
        bookmarkedLevel = null;
        haveBookMark = true;

        cap01 = false;
        cap02 = false;

        jugadorDeCartas.turno = 0;
        jugadorDeCartas.indexHistorial = 0;
        jugadorDeCartas.golpesMesaTemplo = 0;
        jugadorDeCartas.ganaKai = false;
        jugadorDeCartas.historial = new List<CardType>();
        // Three per-turn flags start true, and primeraVezIdea starts with four fixed values.
        jugadorDeCartas.primeraVezEnTurno = new bool[] { true, true, true };
        jugadorDeCartas.primeraVezIdea = new int[] { 6, 7, 8, 0 };
        jugadorDeCartas.cartasKai = new CardType[] {CardType.None, CardType.None, CardType.None};
        jugadorDeCartas.cartasRival = new CardType[] {CardType.None, CardType.None, CardType.None};

        // The two path lists each start with five fixed flags, while caminoKai starts empty.
        caminoBosque = new List<bool>() { false, false, true, false, true };
        caminoEstatua = new List<bool>() { false, true, false, false, true };
        caminoKai = new List<bool>();
        tieneEspada = false;
        volume = 100;
        lenguaje = 0;
        ideasCopiadas = new List<int>();
        
        

    }


    /// <summary>
    /// Does nothing when the name is already recorded. A revisit therefore keeps the ideas and
    /// image states stored on the first visit instead of rebuilding them from the page data.
    /// </summary>
    public void AddLevelVisited(string name, List<SerializableIdeaBtnData> lista, List<SerializableSwitcheableImage> imagenesSwitch)
    {        
        if (!IsLevelVisited(name))
        {
            LevelVisited newLevel = new LevelVisited(name);

            // Seeds idea slot i with the id of lista[i], so slots line up with the page's button
            // entries.
            for (int i = 0; i < lista.Count; i++)
            {
                newLevel.AddIdea(lista[i].id);
            }

            // Adds one false state per switchable image; only the count of imagenesSwitch is used
            // here.
            for (int i = 0; i < imagenesSwitch.Count; i++)
            {
                newLevel.AddSwitcheableImageData();
            }

            levelsVisited.Add(newLevel);
            
        }
        else
        {            
            
        }
    }

    public LevelVisited FindLevel(string name)
    {
        // Returns the first level with that name, or null when none matches.
        return levelsVisited.Find(x => x.GetName() == name);
    }

    public bool IsLevelVisited(string name)
    {
        return levelsVisited.Exists(x => x.GetName() == name);
    }




    

    public void AddIdea(int newIdea)
    {
        playerIdeas.Add(newIdea);
    }

    /// <summary>
    /// Removes only the first matching id and does nothing when it is absent; AddIdea does not
    /// check for duplicates.
    /// </summary>
    public void RemoveIdea(int idea)
    {
        playerIdeas.Remove(idea);
    }
}







/// <summary>
/// Per-level record keyed by name. ideasInLevel is private but still serialized through
/// SerializeField.
/// </summary>
[System.Serializable]
public class LevelVisited
{
    [SerializeField]
    public string name;

    [SerializeField]
    private List<int> ideasInLevel;

    [SerializeField]
    public List<bool> switchImagesInLevel;


    public LevelVisited(string _name)
    {
        name = _name;
        ideasInLevel = new List<int>();
        switchImagesInLevel = new List<bool>();
    }

    /// <summary>
    /// These index-based accessors throw ArgumentOutOfRangeException for an index outside the lists
    /// built by AddLevelVisited.
    /// </summary>
    public void SetStateImage(int index, bool state) { switchImagesInLevel[index] = state; }
    public bool GetStateImage(int index) { return switchImagesInLevel[index]; }
    public void AddSwitcheableImageData() { switchImagesInLevel.Add(false); }

    public void SetIdea(int index, int idea) { ideasInLevel[index] = idea; }
    public void AddIdea(int idea) { ideasInLevel.Add(idea); }
    /// <summary>
    /// Clears a slot to 0 instead of deleting it, so the other slot indices keep matching the
    /// page's buttons.
    /// </summary>
    public void RemoveIdea(int index) { ideasInLevel[index] = 0; }
    public int GetIdea(int index) { return ideasInLevel[index]; }
    public int GetIdeasCount() { return ideasInLevel.Count; }

    public string GetName() { return name; }
}
