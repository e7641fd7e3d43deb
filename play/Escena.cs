/*
 * Builds the two scenes in code: each builder creates GameObjects through the small helpers at the
 * top, wires their components' fields directly (or by reflection for private ones), and then
 * activates the roots. The game builder loads the page, layout and ideas databases first and sizes
 * every page from them through Medidas. It then hands the same chest, book, canvas and level
 * objects to the many systems that share them. Children start in the state their builder asks for,
 * but roots start inactive, so the wiring is in place before the roots are shown.
 */
using System;
using System.Linq;
using System.Reflection;
using Ideas;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The host's part: builds the scenes in code as the Inspector wired them (Unity and its scene files
// are not here). Scene 0 is the loading screen, scene 1 the game.
public static class Escena
{
    public static void Registrar()
    {
        Host.AddScene("LoadingScreen", PantallaDeCarga);
        Host.AddScene("Juego", Juego);
    }

    /// <summary>
    /// Active only when it has a parent and activo is true, so a root (padre null) always starts
    /// inactive and waits for Mostrar; SetParent with false keeps the object's local values rather
    /// than its world ones.
    /// </summary>
    static GameObject Nuevo(string nombre, Transform padre = null, bool activo = true)
    {
        var go = new GameObject(nombre);
        go.SetActive(activo && padre != null);
        go.transform.SetParent(padre, false);
        return go;
    }

    /// <summary>
    /// Creates a child object and adds one component of type T to it, returning the component so
    /// the caller can keep wiring it.
    /// </summary>
    static T Con<T>(string nombre, Transform padre, bool activo = true) where T : Component, new() =>
        Nuevo(nombre, padre, activo).AddComponent<T>();

    static Image Imagen(string nombre, Transform padre, bool activo = true) => Con<Image>(nombre, padre, activo);

    /// <summary>
    /// Every text made here also gets a LocalizeText on the same object; text boxes and the intro
    /// panel later fetch it with GetComponent.
    /// </summary>
    static Text Texto(string nombre, Transform padre)
    {
        var t = Con<Text>(nombre, padre);
        t.gameObject.AddComponent<LocalizeText>();
        return t;
    }

    /// <summary>
    /// Gives the button an Image on its own object and forwards every click to alClic.
    /// </summary>
    static Button Boton(string nombre, Transform padre, Action alClic, bool activo = true)
    {
        var b = Con<Button>(nombre, padre, activo);
        b.gameObject.AddComponent<Image>();
        b.onClick.AddListener(() => alClic());
        return b;
    }

    /// <summary>
    /// A sprite that carries only a name; Pantalla prints sprites by name, so this name is what the
    /// screen text shows.
    /// </summary>
    static Sprite Dibujo(string nombre) => new Sprite { name = nombre };

    /// <summary>
    /// Sets a non-public instance field by name through reflection; if no field has that name,
    /// GetField returns null and the call throws.
    /// </summary>
    static void Campo(object objeto, string campo, object valor) =>
        objeto.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(objeto, valor);

    // Roots are built inactive and shown together, so every Awake sees its fields wired
    static void Mostrar(params GameObject[] raices)
    {
        foreach (var r in raices) r.SetActive(true);
    }

    /// <summary>
    /// One root holding a background image and a tip text, both placed in the controller's private
    /// fields before the root is activated.
    /// </summary>
    static void PantallaDeCarga()
    {
        var raiz = Nuevo("LoadingScreen");
        var control = raiz.AddComponent<LoadingScreenController>();
        Campo(control, "backgroundField", Imagen("Fondo", raiz.transform));
        Campo(control, "loadingTipField", Con<Text>("Consejo", raiz.transform));
        Mostrar(raiz);
    }

    /// <summary>
    /// The databases are loaded first because Medidas and several components read them while the
    /// scene is built; Managers and Juego are separate roots, activated together at the end.
    /// </summary>
    static void Juego()
    {
        var paginasDB = Resources.Load<DB_Pages>("PaginasDB");
        var layoutDB = Resources.Load<LayoutDB>("LayoutDB");
        var ideasDB = Resources.Load<DB_Ideas>("IdeasDB");

        var gestores = Nuevo("Managers");
        gestores.AddComponent<LocalizationManager>();
        gestores.AddComponent<ScenesLoader>();

        var juego = Nuevo("Juego");
        var t = juego.transform;
        var camara = Con<Camera>("Main Camera", t);
        var canvas = Con<Canvas>("Canvas", t);
        canvas.worldCamera = camara;
        Con<EventSystem>("EventSystem", t);

        var datos = Con<PlayerDataManager>("PlayerDataManager", t);
        datos.data = new GameData();

        var nivel = Con<LevelManager>("LevelManager", t);
        var lt = nivel.transform;
        // The current and previous levels start with an empty name rather than null, so code
        // reading the name has a value before any level loads.
        nivel.currentLevel = new Level { name = "" };
        nivel.prevLevel = new Level { name = "" };
        nivel.metrics = nivel.gameObject.AddComponent<Metricas>();
        var cofre = Con<IdeasChest>("Cofre", lt);
        // This capacity also sets how many option buttons the ideas panel gets further down:
        // three.
        cofre.capacidad = 3;
        nivel.chest = cofre;

        // Book: three papers, a PageObject on each side
        var libro = Con<BookManager>("Libro", t);
        libro.comicMovementScript = libro.gameObject.AddComponent<ComicMovement>();
        // Two positions, one 480 units to the left on x and one at the origin; ComicMovement
        // slides from the first to the second over tiempo.
        libro.comicMovementScript.posiciones = new[] { new Vector3(-480, 0, 0), Vector3.zero };
        libro.comicMovementScript.tiempo = 1;
        libro.book = libro.gameObject.AddComponent<BookPro>();
        libro.autoFlip = libro.gameObject.AddComponent<AutoFlip>();
        libro.autoFlip.book = libro.book;
        libro.autoFlip.PageFlipTime = 0.6f;
        // Counts come from the largest page in the data, so every page object built below has
        // enough parts for any page it may show.
        var medidas = new Medidas(paginasDB, layoutDB);
        var marcos = new System.Collections.Generic.List<Image>();
        // Builds a page and adds its border image to marcos, so the border manager gets one frame
        // per page, in building order.
        PageObject Pagina(string nombre, Transform padre, bool activo)
        {
            var p = Pagina_(nombre, padre, activo, medidas, paginasDB, layoutDB, ideasDB, cofre);
            marcos.Add(Imagen("Borde", p.transform));
            return p;
        }
        // Only the first front starts active, so one page shows at first; the initializer builds
        // Front before Back for each paper, so marcos holds Front0, Back0, Front1 and so on.
        libro.book.papers = Enumerable.Range(0, 3).Select(i => new Paper
        {
            Front = Pagina("Hoja" + i + " Frente", libro.transform, i == 0).gameObject,
            Back = Pagina("Hoja" + i + " Dorso", libro.transform, false).gameObject,
        }).ToArray();
        // Flipping ends at paper index 2, the last of the three.
        libro.book.EndFlippingPaper = 2;
        // prefabs: pages kept outside the scene
        var frontal = Nuevo("FrontPage (prefab)");
        var dorsal = Nuevo("BackPage (prefab)");
        libro.FrontPagePrefab = Pagina("Frente", frontal.transform, true).gameObject;
        libro.BackPagePrefab = Pagina("Dorso", dorsal.transform, true).gameObject;

        var muerte = Con<DeadSystem>("DeadSystem", lt);
        // Keeps the normal flip time, 0.6, beside the faster shuffle time of 0.1.
        muerte.normalFlipTime = libro.autoFlip.PageFlipTime;
        muerte.shuffleFlipTime = 0.1f;
        muerte.deadMsg = muerte.deadTextLocalized = "";
        muerte.lastPage = new Level { name = "" };
        nivel.dSys = muerte;

        nivel.zSys = Con<ZoomSystem>("ZoomSystem", lt);
        nivel.zSys.mensaje = Con<Text>("Mensaje", nivel.zSys.transform);

        nivel.cursor = Con<MyCursor>("Cursor", canvas.transform);
        nivel.cursor.render = nivel.cursor.gameObject.AddComponent<Image>();
        nivel.cursor.myCanvas = canvas;
        nivel.cursor.imagenes = new[] { Dibujo("cursor_mano"), Dibujo("cursor_flecha") };

        var reloj = Con<Reloj>("Reloj", lt);
        // Eleven starting angles, one per value of h: 0, -36, -72 and so on down to -360 for h =
        // 10.
        reloj.initialH = Enumerable.Range(0, 11).Select(h => -36 * h).ToArray();
        reloj.duracionHora = 20;
        reloj.db = Resources.Load<DB_Rocks>("RocksDB");
        RelojVista Vista(string nombre)
        {
            var v = Con<RelojVista>(nombre, reloj.transform);
            v.gameObject.AddComponent<Image>();
            v.agujaH = Imagen("Aguja", v.transform);
            v.bckg = Imagen("Fondo", v.transform);
            return v;
        }
        // The original and the copy are built the same way: an Image on the view, plus a hand
        // image and a background image.
        reloj.original = Vista("Reloj original");
        reloj.copia = Vista("Reloj copia");
        nivel.reloj = reloj;

        var cartas = Con<Cartas>("Cartas", lt);
        cartas.cartas = new[] { Dibujo("carta_fuego"), Dibujo("carta_agua"), Dibujo("carta_planta") };
        cartas.reflejo = Imagen("Reflejo", cartas.transform, false);
        cartas.cartaKai = Imagen("Carta de Kai", cartas.transform, false);
        cartas.cartaRival = Imagen("Carta del rival", cartas.transform, false);
        // Three flame images, built inactive; Cartas shows one for each turn Kai has won.
        cartas.llamas = Enumerable.Range(0, 3).Select(i => Imagen("Llama", cartas.transform, false)).ToArray();
        nivel.cartero = cartas;

        nivel.borderManager = Con<BordesManager>("Bordes", lt);
        // Seven border sprites named borde_cap00 to borde_cap06, one for each c from 0 to 6.
        nivel.borderManager.bordes = Enumerable.Range(0, 7).Select(c => Dibujo("borde_cap0" + c)).ToArray();
        nivel.borderManager.marcos = marcos.ToArray();

        nivel.tapa = Con<Tapa>("Tapa", libro.transform);
        nivel.tapa.tiempo = 1;

        var musica = Con<WwiseMusicPlayer>("Musica", lt);
        // One event per id from 0 to 43, so an id is an index into eventos; NombreDeEvento names
        // each one after the enums wherever the id is defined there.
        musica.eventos = Enumerable.Range(0, 44).Select(i => new AK.Wwise.Event { Name = NombreDeEvento(i) }).ToArray();
        musica.finDeMusica = new AK.Wwise.Event { Name = "Set_Music_End" };
        nivel.musicPlayer = musica;

        nivel.bosque = Con<Bosque>("Bosque", lt);
        nivel.bosque.db = Resources.Load<DB_Bosque>("BosqueDB");
        nivel.bosque.pista = Dibujo("bosque_pista_salida_izq_izq_der_izq_der");
        nivel.bosque.rasguño = Imagen("Rasguños", nivel.bosque.transform, false);

        nivel.fadeInicial = Con<FadeInicial>("FadeInicial", canvas.transform);
        nivel.fadeInicial.imagen = Imagen("Negro", nivel.fadeInicial.transform);
        // The fade starts as a black image over a fully transparent white background.
        nivel.fadeInicial.imagen.color = Color.black;
        nivel.fadeInicial.bk = Imagen("Fondo", nivel.fadeInicial.transform);
        nivel.fadeInicial.bk.color = new Color(1, 1, 1, 0);
        nivel.fadeInicial.fadeTime = 1;

        // Credits start inactive, and their LocalizeText, beside the Text, gets the key creditos.
        nivel.cred = Con<Creditos>("Creditos", canvas.transform, false);
        nivel.cred.gameObject.AddComponent<Text>();
        nivel.cred.texto = nivel.cred.gameObject.AddComponent<LocalizeText>();
        nivel.cred.texto.key = "creditos";

        // UI: page buttons, chest, ideas panel, chapter buttons, exit
        var ui = Con<UIManager>("UI", canvas.transform);
        var ut = ui.transform;
        ui.chest = cofre;
        ui.nextPage = Boton("Siguiente", ut, () => nivel.Next()).gameObject;
        ui.prevPage = Boton("Anterior", ut, () => nivel.Prev()).gameObject;
        ui.deadBtn = Boton("Morir", ut, () => nivel.KillPlayer());
        ui.chestBtn = Boton("Cofre", ut, () => { });
        // The exit and message panels start hidden; Pantalla reports them only while they are
        // active.
        ui.exitPanel = Nuevo("Panel de salida", ut, false);
        Boton("Salir", ui.exitPanel.transform, () => nivel.ExitGame());
        ui.messagePanel = Nuevo("Panel de mensaje", ut, false);
        ui.messageText = Con<Text>("Texto", ui.messagePanel.transform);
        ui.messageTime = 3;
        ui.panelDeIdeas = Con<PanelDeIdeas>("Panel de ideas", ut, false);
        ui.panelDeIdeas.dB_Ideas = ideasDB;
        // One option button per chest slot; each passes its own index to Elegir, since every
        // Select call gets a fresh i.
        ui.panelDeIdeas.opciones = Enumerable.Range(0, cofre.capacidad).Select(i =>
        {
            var b = Boton("Idea " + i, ui.panelDeIdeas.transform, () => ui.panelDeIdeas.Elegir(i));
            b.gameObject.AddComponent<Text>();
            b.gameObject.AddComponent<LocalizeText>();
            return b;
        }).ToArray();
        ui.botonera = Con<Botonera>("Botonera", ut);
        // Chapter buttons 1 to 7, each calling ChapterSelect with its own number c.
        ui.botonera.botones = Enumerable.Range(1, 7).Select(c => Boton("Capitulo " + c, ui.botonera.transform, () => nivel.ChapterSelect(c))).ToArray();
        ui.animationManager = Con<AnimationManager>("Animaciones", ut);
        // The Animators of the page buttons go to the animation manager in this order, next first,
        // then prev; the loop below gives each button a Luz child with its own Animator.
        ui.animationManager.animaciones = new[] { ui.nextPage.AddComponent<Animator>(), ui.prevPage.AddComponent<Animator>() };
        foreach (var boton in new[] { ui.nextPage, ui.prevPage })
        {
            var luz = Nuevo("Luz", boton.transform);
            luz.AddComponent<Animator>();
            luz.AddComponent<LightButtonAnimation>();
        }

        var marcador = Con<BookMarkSystem>("Marcapaginas", t);
        marcador.bmarkObj = Nuevo("Marcapaginas", marcador.transform);
        marcador.bmarkAnim = marcador.bmarkObj.AddComponent<Animator>();
        // The bookmark starts in BookMark_Disable, which Pantalla never reports; it prints only
        // the Enable and Open states.
        marcador.bmarkAnim.defaultState = "BookMark_Disable";

        var vfx = Con<Vfx>("Vfx", canvas.transform);
        vfx.idea = Con<Animator>("Idea", vfx.transform);
        vfx.touch = Con<Animator>("Touch", vfx.transform);
        vfx.tiempo = Con<Animator>("Tiempo", vfx.transform);
        vfx.zoom = Con<Animator>("Zoom", vfx.transform);

        Con<PcInput>("PcInput", t);

        var guido = Con<WwiseGuido>("WwiseGuido", t);
        // Shorthand for an event that needs only its name.
        AK.Wwise.Event Ev(string n) => new AK.Wwise.Event { Name = n };
        guido.InitializeMusic = Ev("Play_Music"); guido.SetMusicState01 = Ev("Set_State_01"); guido.SetMusicState02 = Ev("Set_State_02");
        guido.SetMusicState03 = Ev("Set_State_03"); guido.SetMusicState04 = Ev("Set_State_04"); guido.SetMusicState05 = Ev("Set_State_05");
        guido.SetMusicStateEnd = Ev("Set_State_End"); guido.PlayAmbience = Ev("Play_Ambience"); guido.StopAmbience = Ev("Stop_Ambience");
        guido.TestEvent = Ev("Play_Test");
        guido.AkMusic = Nuevo("AkMusic", guido.transform);
        guido.AkAmbience = Nuevo("AkAmbience", guido.transform);
        guido.AkTest = Nuevo("AkTest", guido.transform);

        var maestro = Con<MusicMaster>("MusicMaster", t);
        maestro.pistas = new[] { new AudioClip { name = "principal" }, new AudioClip { name = "muerte" } };
        maestro.music = maestro.gameObject.AddComponent<AudioSource>();
        maestro.deathSong = maestro.gameObject.AddComponent<AudioSource>();
        // The current song starts as the main music source, not the death song.
        maestro._currentSong = maestro.music;

        var dorsos = Con<BackPage>("BackPage", t);
        dorsos.paginas = paginasDB;
        // The images of the three back pages in paper order, so index i here is the back of paper
        // i.
        dorsos.backpages = libro.book.papers.Select(p => p.Back.GetComponent<PageObject>().imagen).ToList();

        var maqueta = Con<LayoutConfig>("LayoutConfig", t);
        maqueta.layoutDB = layoutDB;
        maqueta.layout = 1; maqueta.a = 0; maqueta.b = 1;
        // Points at the last layout index, Count - 1.
        maqueta.layoutToDelete = layoutDB.layouts.Count - 1;

        Con<Relojero>("Relojero", t);

        // The book's flip-ended event: the level's buttons come back, and a give-up shuffle goes on to the cover
        libro.book.OnFlipEnd.AddListener(nivel.Touch);
        // Listeners run in the order added, so the level's Touch runs before CheckStatus at the
        // end of each flip.
        libro.book.OnFlipEnd.AddListener(muerte.CheckStatus);

        // Managers wakes first and the game tree second, each with its fields already set.
        Mostrar(gestores, juego);
    }

    /// <summary>
    /// Maps an event id to a name: 14 gives Music_Dia, 39 gives Ambience_Ambiente4, and an id in
    /// neither enum, such as 0, gives Event_0.
    /// </summary>
    static string NombreDeEvento(int id) =>
        Enum.IsDefined(typeof(Music), id) ? "Music_" + (Music)id :
        Enum.IsDefined(typeof(Ambience), id) ? "Ambience_" + (Ambience)id : "Event_" + id;

    // As many of each page part as the largest page in the data needs
    class Medidas
    {
        /// <summary>
        /// One count per kind of page part, each the largest found in the data.
        /// </summary>
        public int slots, swImages, textos, zooms, tiempos, debug, viñetas, defondo;
        /// <summary>
        /// Max over the pages throws if db.paginas is empty, while the two maxima over flattened
        /// zoom panels and buttons use DefaultIfEmpty(0), so data without them gives 0.
        /// </summary>
        public Medidas(DB_Pages db, LayoutDB layouts)
        {
            var ps = db.paginas;
            slots = ps.Max(p => p.botones.Count);
            swImages = ps.Max(p => p.swImages.Count);
            textos = ps.Max(p => p.textbox.Count);
            zooms = ps.Max(p => p.zoomPanel.Count);
            tiempos = ps.Max(p => p.timePanel.Count);
            debug = ps.Max(p => p.debugText.Count);
            defondo = ps.SelectMany(p => p.zoomPanel).Select(z => z.defondo.Length).DefaultIfEmpty(0).Max();
            // Vignettes are the largest of four needs: the most any layout has, at least 2, one
            // per time panel, and one past the highest vignette index a button names. For example,
            // a layout maximum of 4, one time panel and a button on vignette 5 give 6.
            viñetas = new[] { layouts.layouts.Max(l => l.viñietas.Count), 2, tiempos,
                ps.SelectMany(p => p.botones).Select(b => b.viñeta + 1).DefaultIfEmpty(0).Max() }.Max();
        }
    }

    /// <summary>
    /// Creates one PageObject and fills each of its part arrays with the counts in m, so a single
    /// page shell can hold the largest page in the data.
    /// </summary>
    static PageObject Pagina_(string nombre, Transform padre, bool activo, Medidas m, DB_Pages db, LayoutDB layouts, DB_Ideas ideas, IdeasChest cofre)
    {
        var p = Con<PageObject>(nombre, padre, activo);
        var pt = p.transform;
        p.dB_Pages = db;
        p.layoutDB = layouts;
        p.imagen = Imagen("Imagen", pt);
        p.extraImage = Imagen("Extra", pt);
        p.number = Con<Text>("Numero", pt);
        p.bookMark_parent = Nuevo("Marcapaginas", pt);
        p.viñetas = Enumerable.Range(0, m.viñetas).Select(i =>
        {
            var v = Imagen("Viñeta " + i, pt);
            // Each vignette fades over 0.5 through its FadeImage.
            v.gameObject.AddComponent<FadeImage>().fadeTime = 0.5f;
            return v;
        }).ToArray();
        // Zoom panels are tagged Touchable, clip their content with a RectMask2D and call
        // ClickPanel on click; m.defondo background layers sit inside each frame.
        p.zoomButton = Enumerable.Range(0, m.zooms).Select(i =>
        {
            var z = Con<ZoomObject>("Zoom " + i, pt);
            z.tag = "Touchable";
            z.gameObject.AddComponent<Animator>();
            z.mascara = z.gameObject.AddComponent<RectMask2D>();
            z.sourceImage = z.gameObject.AddComponent<Image>();
            z.marco = Imagen("Marco", z.transform);
            z.defondo = Enumerable.Range(0, m.defondo).Select(d => Imagen("Fondo " + d, z.marco.transform)).ToArray();
            // ON is opaque white and OFF is fully transparent white.
            z.colorON = Color.white; z.colorOFF = new Color(1, 1, 1, 0); z.colorSpecial = Color.white;
            z.fadeTime = 1;
            z.gameObject.AddComponent<Button>().onClick.AddListener(z.ClickPanel);
            return z;
        }).ToArray();
        p.timeButton = Enumerable.Range(0, m.tiempos).Select(i =>
        {
            var z = Con<TimeObject>("Tiempo " + i, pt);
            z.tag = "Touchable";
            z.sourceImage = z.gameObject.AddComponent<Image>();
            z.marco = Imagen("Marco", z.transform);
            // Each time panel holds the new vignette, the old one and the clock image, all inside
            // its frame.
            z.viñetaNueva = Imagen("Nueva", z.marco.transform);
            z.viñetaVieja = Imagen("Vieja", z.marco.transform);
            z.relojAnim = Imagen("Reloj", z.marco.transform);
            z.colorON = Color.white; z.colorOFF = new Color(1, 1, 1, 0); z.colorSpecial = Color.white;
            z.fadeTime = 1;
            z.gameObject.AddComponent<Button>().onClick.AddListener(z.ClickPanel);
            return z;
        }).ToArray();
        p.botonesIdea = Enumerable.Range(0, m.slots).Select(i =>
        {
            var s = Con<IdeaButtonObject>("Slot " + i, pt);
            s.tag = "Touchable";
            s.boton = s.gameObject.AddComponent<Button>();
            s.gameObject.AddComponent<Image>();
            s.boton.onClick.AddListener(s.Click);
            s.texto = Texto("Palabra", s.transform);
            s.etiqueta = Imagen("Etiqueta", s.transform);
            s.light = Imagen("Luz", s.transform);
            s.dB_Ideas = ideas;
            s.chest = cofre;
            // Every public Sprite field of IdeaButtonObject gets a sprite named slot_ plus the
            // field's name, so a new field of that kind is filled with no change here.
            foreach (var f in typeof(IdeaButtonObject).GetFields().Where(f => f.FieldType == typeof(Sprite)))
                f.SetValue(s, Dibujo("slot_" + f.Name));
            // A normal slot is 300 by 80; sizeV is 80 by 300 and sizeVd is 100 by 300.
            s.sizeNormal = new Vector2(300, 80); s.sizeV = new Vector2(80, 300); s.sizeVd = new Vector2(100, 300);
            return s;
        }).ToArray();
        p.textBoxes = Enumerable.Range(0, m.textos).Select(i =>
        {
            var c = Con<TextBoxObject>("Caja " + i, pt);
            c.background = Imagen("Fondo", c.transform);
            c.texto = Texto("Texto", c.transform);
            // Keeps the LocalizeText that Texto added beside the text.
            c.textoLocalizado = c.texto.GetComponent<LocalizeText>();
            return c;
        }).ToArray();
        p.debugTexts = Enumerable.Range(0, m.debug).Select(i => Con<Text>("Debug " + i, pt)).ToArray();
        p.switchImages = Enumerable.Range(0, m.swImages).Select(i =>
        {
            var s = Con<SwitcheableImageObject>("Switch " + i, pt);
            s.tag = "Touchable";
            s.panel = s.gameObject.AddComponent<Image>();
            // The panel Image also fills the image component field.
            s._imageComponent = s.panel;
            s.dorado = Con<Animator>("Dorado", s.transform);
            s.gameObject.AddComponent<Button>().onClick.AddListener(s.Touch);
            return s;
        }).ToArray();
        p.introPanel = Con<IntroPanel>("Intro", pt);
        p.introPanel.texto = Texto("Texto", p.introPanel.transform).GetComponent<LocalizeText>();
        return p;
    }
}
