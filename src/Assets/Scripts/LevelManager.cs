/*
 * Moves the player through a comic book whose pages are Level objects. It keeps the current and
 * previous Level and asks the current one for a successor through GetNextLevel, GetPrevLevel,
 * GetZoomLevel or GetTimeLevel. It then binds that successor to the front and back PageObject of a
 * book paper through Init and starts the page flip or fade. Start reads the save and hands the
 * saved chapter to FirstPageLoad, which either shows the cover itself or defers to ChapterSelect.
 * Zoom and time travel each run in two halves around the shared "EndFade" event and finish in
 * ZoomEnd or TravelPartFinal. The inZoom and inFade flags, together with the book's
 * isPageFlipping, make Next, Prev, Zoom and TravelInTime return early while a transition runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using Ideas;
#pragma warning disable 649
public class LevelManager : Singleton<LevelManager> {

    /// <summary>
    /// Created in Start; ExitGame sends its time data before quitting.
    /// </summary>
    public Metricas metrics;

    public List<Level> niveles = new List<Level>();

    /// <summary>
    /// The level whose pages are on screen. Each navigation method replaces it and keeps the level
    /// it left in prevLevel, and prevLevel is then asked for the successor.
    /// </summary>
    public Level currentLevel;
    public Level prevLevel;
    /// <summary>
    /// Assigned in this class only when FirstPageLoad shows the cover, where it is set to 0.
    /// </summary>
    public int pageNumber;

    public IdeasChest chest;

    /// <summary>
    /// Read by the level classes: while it is true they leave the page buttons as they are instead
    /// of enabling them.
    /// </summary>
    public bool isDead = false;
    public DeadSystem dSys;

    public ZoomSystem zSys;
    /// <summary>
    /// Set when a zoom or a time travel starts and cleared in ZoomEnd or TravelPartFinal. While
    /// either flag is true, Next, Prev, Zoom and TravelInTime return at once.
    /// </summary>
    [HideInInspector]
    public bool inZoom = false, inFade = false;




    public MyCursor cursor;

    public Reloj reloj;

    public Cartas cartero;

    public BordesManager borderManager;

    public Tapa tapa;

    public WwiseMusicPlayer musicPlayer;

    public Bosque bosque;

    /// <summary>
    /// Target of the running time travel; TravelInTime stores it so that TravelPart2 can call its
    /// Efecto after the fade.
    /// </summary>
    private TimeObject timeObjetivo;

    /// <summary>
    /// Target of the running zoom; Zoom stores it so that ZoomPart2 can call its Efecto after the
    /// fade.
    /// </summary>
    private ZoomObject zoomObjetivo;

    public FadeInicial fadeInicial;

    public Creditos cred;

    public void ExitGame()
    {
        // Metrics are sent first because Application.Quit ends the application.
        metrics.SendDataTime();
        Application.Quit();
    }

    public void RestartScene()
    {



    }

    /// <summary>
    /// Jumps to a chapter. capitulo 1 is the cover, and 2 to 7 load CAP01 to CAP06 with border set
    /// capitulo - 1, so capitulo 4 gives CAP03 and SetBordes(3). The clock, the ideas chest and the
    /// letters are reset from the reloaded save, the book is pointed at paper 1, and Init and
    /// ButtonUpdate run on the new level.
    /// </summary>
    public void ChapterSelect(int capitulo)
    {
        // Ignored while a page flip animates.
        if (Singleton<BookManager>.Instance.autoFlip.isPageFlipping)
        {
            return;
        }

        // Music cleanup for the level being left: event 5 is switched to 12, and a level named
        // "Death Page" has the death system's coroutines stopped instead.
        if (musicPlayer.lastEvent == 5)
            musicPlayer.SetEvent(12);
        else if (currentLevel.name == "Death Page")
        {
            dSys.StopAllCoroutines();
        }


        musicPlayer.StopMusic();
     
        // The save is reloaded before the chest is cleared and refilled from its playerIdeas.
        Singleton<PlayerDataManager>.Instance.Load();


        reloj.Clean();
        reloj.gameObject.SetActive(false);

        chest.Clear();
        cartero.ClearLLamas();
        cartero.Reiniciar();
        chest.Load(Singleton<PlayerDataManager>.Instance.data.playerIdeas);




        // Kept before the switch below replaces currentLevel.
        prevLevel = currentLevel;

        Singleton<UIManager>.Instance.SetInteractableAllBtn(false);

        //Para poder usar el Make Visible
        PageObject f = Singleton<BookManager>.Instance.book.papers[1].Front.GetComponent<PageObject>();
        // The front of paper 1 and the back of paper 0 are the pair each chapter level's Init
        // receives after the switch.
        PageObject b = Singleton<BookManager>.Instance.book.papers[0].Back.GetComponent<PageObject>();
        Singleton<PlayerDataManager>.Instance.data.isTapa = false;
        bosque.Desactivar();

        switch (capitulo)
        {
            // Cover: currentChapter 0 is saved, so Start later calls FirstPageLoad(0 + 1), which
            // comes back to this case. FirstPageLoad(0) builds the Portada on paper 0 without
            // calling ChapterSelect again.
            case 1: //Si hay que ir a la tapa
                Singleton<PlayerDataManager>.Instance.data.isTapa = true;
                Singleton<PlayerDataManager>.Instance.data.currentChapter = 0;

                Singleton<PlayerDataManager>.Instance.Save();
                Singleton<BookManager>.Instance.comicMovementScript.ChangePos(0);

                FirstPageLoad(0);

                borderManager.RestartBordes();

                Singleton<BookManager>.Instance.book.currentPaper = 0;

                break;
            // Cases 2 to 7 differ only in the level class, the border set (capitulo - 1) and which
            // ambience or music starts, if any.
            case 2:
                Singleton<BookManager>.Instance.comicMovementScript.ChangePos(1);
                currentLevel = new CAP01();

                borderManager.SetBordes(capitulo - 1);

                Singleton<BookManager>.Instance.book.currentPaper = 1;
                break;
            case 3:
                Singleton<BookManager>.Instance.comicMovementScript.ChangePos(1);
                currentLevel = new CAP02();
                musicPlayer.PlayAmbience(8);

                Singleton<BookManager>.Instance.book.currentPaper = 1;

                borderManager.SetBordes(capitulo - 1);
                break;
            case 4:
                Singleton<BookManager>.Instance.comicMovementScript.ChangePos(1);
                currentLevel = new CAP03();
                musicPlayer.PlayAmbience(8);


                borderManager.SetBordes(capitulo - 1);
                Singleton<BookManager>.Instance.book.currentPaper = 1;
                break;
            case 5:
                Singleton<BookManager>.Instance.comicMovementScript.ChangePos(1);
                currentLevel = new CAP04();

                borderManager.SetBordes(capitulo - 1);
                Singleton<BookManager>.Instance.book.currentPaper = 1;
                break;
            case 6:
                Singleton<BookManager>.Instance.comicMovementScript.ChangePos(1);
                currentLevel = new CAP05();
                borderManager.SetBordes(capitulo - 1);
                Singleton<BookManager>.Instance.book.currentPaper = 1;
                break;
            case 7:
                Singleton<BookManager>.Instance.comicMovementScript.ChangePos(1);
                currentLevel = new CAP06();

                musicPlayer.PlayMusic(10);
                borderManager.SetBordes(capitulo - 1);
                Singleton<BookManager>.Instance.book.currentPaper = 1;
                break;
        }

       

        Singleton<BookManager>.Instance.book.UpdatePages();
        currentLevel.Init(f, b);


        currentLevel.ButtonUpdate();

        Singleton<BookMarkSystem>.Instance.Reset();

        // Only the cover gets Next enabled here; the chapter levels set their own buttons in
        // ButtonUpdate.
        if (currentLevel is Portada)
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }

    }
    /// <summary>
    /// Order matters: metrics exist before ExitGame can use them, and the save is loaded before the
    /// language, volume and chest read from it.
    /// </summary>
    private void Start()
    {

        cursor.ResetCursor();
        metrics = new Metricas();
        // Load reports whether a save exists. Without one, the system language is used, a
        // "level_start" analytics event with level_index 1 is sent, and a fresh save is written.
        if (Singleton<PlayerDataManager>.Instance.Load())
        {
            LocalizationManager.instance.LoadSavedLang();
            // Applies the saved master volume to the Wwise RTPC.
            AkSoundEngine.SetRTPCValue("Set_Volume_Master", Singleton<PlayerDataManager>.Instance.data.volume);
        }
        else
        {
            LocalizationManager.instance.DetectSystemLang();
            Analytics.CustomEvent("level_start", new Dictionary<string, object>
          {
                { "level_index", 1}
          });
            Singleton<PlayerDataManager>.Instance.Save();
        }

        fadeInicial.Go();
        chest.Clear();
        chest.Load(Singleton<PlayerDataManager>.Instance.data.playerIdeas);
        //Miramos si es tapa o si es otra cosa y lo cargamos
        FirstPageLoad(Singleton<PlayerDataManager>.Instance.data.currentChapter + 1);
    }

    /// <summary>
    /// chapter 0 builds the Portada directly on the front and back of paper 0 and resets
    /// pageNumber. Any other value goes through ChapterSelect; for example, a saved currentChapter
    /// of 2 gives FirstPageLoad(3) and CAP02.
    /// </summary>
    private void FirstPageLoad(int chapter)
    {
        if(chapter == 0)
        {
            PageObject f = Singleton<BookManager>.Instance.book.papers[0].Front.GetComponent<PageObject>();
            PageObject b = Singleton<BookManager>.Instance.book.papers[0].Back.GetComponent<PageObject>();
            currentLevel = new Portada();
            currentLevel.Init(f, b);

            currentLevel.ButtonUpdate();

            pageNumber = 0;
        }
        else
        {
            ChapterSelect(chapter);
        }
    }

    /// <summary>
    /// Turns forward. From "CAP06_PAG19B" it disables the buttons and shows the credits. On the
    /// closed cover it moves the comic and the cover without changing level. Otherwise it asks the
    /// current level for its successor and flips right.
    /// </summary>
    public void Next()
    {
        if (Singleton<BookManager>.Instance.autoFlip.isPageFlipping || inZoom || inFade)
        {
            return;
        }
        Singleton<UIManager>.Instance.animationManager.Desactivar();
        Singleton<UIManager>.Instance.panelDeIdeas.gameObject.SetActive(false);

        if (currentLevel.name == "CAP06_PAG19B")
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
            cred.gameObject.SetActive(true);
        }
        else if (Singleton<PlayerDataManager>.Instance.data.isTapa)
        {
            Singleton<BookManager>.Instance.comicMovementScript.Move();

            tapa.Move();
            // Cleared so that the next Next call takes the page branch below.
            Singleton<PlayerDataManager>.Instance.data.isTapa = false;
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
        }
        else
        {

            // On paper 2 the book is advanced first, before the successor's pages are picked.
            if (Singleton<BookManager>.Instance.GetCurrentPaper() == 2)
            {
                Singleton<BookManager>.Instance.NextPage();
            }

            prevLevel = currentLevel;
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);

            // The new level gets the front of the paper PaperSelector picks next and the back of
            // the current paper.
            PageObject f = Singleton<BookManager>.Instance.book.papers[PaperSelector.GetNextPage()].Front.GetComponent<PageObject>();
            PageObject b = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Back.GetComponent<PageObject>();
            // GetNextLevel runs on the level being left. Some levels pick their successor from the
            // idea buttons on the current front page, and some play a sound at this point.
            currentLevel = prevLevel.GetNextLevel();
            currentLevel.Init(f, b);


            Singleton<BookManager>.Instance.autoFlip.FlipRightPage();
        }

    }

    /// <summary>
    /// Turns back one page. On the cover it only calls the Portada's PrevLevel and returns.
    /// </summary>
    public void Prev()
    {
        if (Singleton<BookManager>.Instance.autoFlip.isPageFlipping || inZoom || inFade)
        {
            return;
        }
        if (currentLevel is Portada)
        {
            currentLevel.PrevLevel();
            return;
        }


        Singleton<UIManager>.Instance.animationManager.Desactivar();
        Singleton<UIManager>.Instance.panelDeIdeas.gameObject.SetActive(false);
        prevLevel = currentLevel;
        currentLevel = prevLevel.GetPrevLevel();


        // si no es portada cambia una pagina pasamos una pagina
        if (Singleton<BookManager>.Instance.GetCurrentPaper() == 1 && !(currentLevel is Portada))
        {
            Singleton<BookManager>.Instance.PrevPage();
        }
        // si es portada cambia una pagina pasamos dos paginas
        else if (Singleton<BookManager>.Instance.GetCurrentPaper() == 2 && currentLevel is Portada)
        {
            Singleton<BookManager>.Instance.NextPage();
        }

        Singleton<UIManager>.Instance.SetInteractableAllBtn(false);

        // Pages come from PaperSelector.GetPrevPage(): the front of that paper and the back of the
        // paper before it. The cover gets the same front page for both arguments.
        PageObject f = Singleton<BookManager>.Instance.book.papers[PaperSelector.GetPrevPage()].Front.GetComponent<PageObject>();

        if (!(currentLevel is Portada))
        {
            PageObject b = Singleton<BookManager>.Instance.book.papers[PaperSelector.GetPrevPage() - 1].Back.GetComponent<PageObject>();
            currentLevel.Init(f, b);
        }
        else
        {
            currentLevel.Init(f, f);
        }



        Singleton<BookManager>.Instance.autoFlip.FlipLeftPage();

    }

   


    /// <summary>
    /// Starts the death shuffle and hides the death button.
    /// </summary>
    public void KillPlayer()
    {
  

        dSys.StartShuffle();
        Singleton<UIManager>.Instance.deadBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// Starts a zoom: it hides the first switch image on the current front page, disables the
    /// buttons, fades out and waits for "EndFade" to run ZoomPart2. inZoom stays true until
    /// ZoomEnd.
    /// </summary>
    public void Zoom(ZoomObject obj)
    {
        if (Singleton<BookManager>.Instance.autoFlip.isPageFlipping || inZoom || inFade)
        {
            return;
        }

        if (inZoom)
            return;

        inZoom = true;

        musicPlayer.PlayFX(30);
      

        PageObject pagina = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        pagina.switchImages[0].gameObject.SetActive(false);

        Singleton<UIManager>.Instance.SetInteractableAllBtn(false);

        EventManager.TriggerEvent("FadeOut");

        EventManager.StartListening("EndFade", ZoomPart2);

        zoomObjetivo = obj;
    }

    public void ZoomPart2()
    {
        // Unsubscribes first so that a later "EndFade", such as the one from a time travel fade,
        // does not call the zoom target again.
        EventManager.StopListening("EndFade", ZoomPart2);

        zoomObjetivo.Efecto();
    }
    /// <summary>
    /// Replaces the level with prevLevel.GetZoomLevel(), using the current paper's front and the
    /// back of the paper from GetPrevPage. It then updates the level's buttons, fades back in and
    /// clears inZoom.
    /// </summary>
    public void ZoomEnd()
    {

        prevLevel = currentLevel;

        PageObject f = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        PageObject b = Singleton<BookManager>.Instance.book.papers[PaperSelector.GetPrevPage()].Back.GetComponent<PageObject>();

        currentLevel = prevLevel.GetZoomLevel();
        currentLevel.Init(f, b);


        currentLevel.ButtonUpdate();
        EventManager.TriggerEvent("FadeIn");

        inZoom = false;
    }


    /// <summary>
    /// Same two-stage pattern as Zoom, guarded by inFade and finished by TravelPartFinal with the
    /// level from GetTimeLevel.
    /// </summary>
    public void TravelInTime(TimeObject obj)
    {
        if (Singleton<BookManager>.Instance.autoFlip.isPageFlipping || inZoom || inFade)
        {
            return;
        }
        if (inFade)
            return;

        timeObjetivo = obj;
     
       
        Singleton<UIManager>.Instance.SetInteractableAllBtn(false);


        inFade = true;

        EventManager.TriggerEvent("FadeOut");

        EventManager.StartListening("EndFade", TravelPart2);

        musicPlayer.PlayFX(25);
    }

    void TravelPart2()
    {
       
        // Same reason as in ZoomPart2: the handler must not fire on the next fade.
        EventManager.StopListening("EndFade", TravelPart2);

        timeObjetivo.Efecto();
    }

    /// <summary>
    /// Pages are bound as in ZoomEnd; inFade is cleared only after FadeIn is triggered.
    /// </summary>
    public void TravelPartFinal()
    {
        prevLevel = currentLevel;

        PageObject f = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        PageObject b = Singleton<BookManager>.Instance.book.papers[PaperSelector.GetPrevPage()].Back.GetComponent<PageObject>();

        currentLevel = prevLevel.GetTimeLevel();
        currentLevel.Init(f, b);

        //aunque no nos refresquemos, podemos apretar los botone
        currentLevel.ButtonUpdate();

        EventManager.TriggerEvent("FadeIn");
        inFade = false;
    }



    /// <summary>
    /// Lets the current level re-evaluate its buttons after an interaction, except during a flip.
    /// </summary>
    public void Touch()
    {
        if (Singleton<BookManager>.Instance.autoFlip.isPageFlipping)
        {
            return;
        }
        currentLevel.ButtonUpdate();
    }

}
