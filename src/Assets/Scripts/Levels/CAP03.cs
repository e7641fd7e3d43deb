/*
 * Builds the opening pages of chapter 3 as Level objects that set their texts and choose the next
 * page from an idea button. Unlike the duel pages, these read the first idea button on the front
 * of the current paper (currentPaper, not currentPaper - 1). CAP03 records the first visit to the
 * chapter (flag, chapter numbers, save and bookmark) and sends an analytics event. Choices at
 * PAG02, PAG06 and PAG07 branch to a death page, a side path, or one of three pages that all lead
 * on to PAG11.
 */
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Entry page of chapter 3. It has no GetPrevLevel override, and ButtonUpdate disables Prev.
/// </summary>
[System.Serializable]
public class CAP03 : Level//0 introducción 3r libro
{
    public CAP03()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        // The level_start event with level_index 4 is sent on each Init while maxChapter is below
        // 3. The first-visit block in ButtonUpdate raises maxChapter to 3, which stops later
        // sends.
        if (Singleton<PlayerDataManager>.Instance.data.maxChapter < 3)
        {
            Analytics.CustomEvent("level_start", new System.Collections.Generic.Dictionary<string, object>
            {
                {"level_index", 4}
            });
        }

        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_0);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_0b);
        
        // The bookmark is displayed only once the chapter flag is set by the first-visit block
        // below.
        if(Singleton<PlayerDataManager>.Instance.data.cap03)
            Singleton<BookMarkSystem>.Instance.DisplayBookMark(pagina);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        
        Singleton<UIManager>.Instance.SetPrevButton(false);

        // This block runs once, because it sets cap03. maxChapter is only raised, never lowered: 2
        // becomes 3, while 5 stays 5. Save is called after every change so that all of them are
        // stored together.
        if (!Singleton<PlayerDataManager>.Instance.data.cap03)
        {
            Singleton<BookMarkSystem>.Instance.OpenBookmark();
            Singleton<PlayerDataManager>.Instance.data.cap03 = true;
            Singleton<PlayerDataManager>.Instance.data.currentChapter = 3;

            if (Singleton<PlayerDataManager>.Instance.data.maxChapter < Singleton<PlayerDataManager>.Instance.data.currentChapter)
                Singleton<PlayerDataManager>.Instance.data.maxChapter = Singleton<PlayerDataManager>.Instance.data.currentChapter;
            
            Singleton<PlayerDataManager>.Instance.Save();
        }
    }    

    public override Level GetNextLevel()
    {
        return new CAP03_PAG01();
    }
}

/// <summary>
/// Intro page. Its ButtonUpdate resets the bookmark system after CAP03 has opened it.
/// </summary>
[System.Serializable]
public class CAP03_PAG01 : Level//1 intro
{
    public CAP03_PAG01()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_1);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_1b);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG02();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03();
    }
}

/// <summary>
/// First choice of the chapter. Idea 9 leads to PAG03, and any other idea, 0 included, leads to
/// PAG04.
/// </summary>
[System.Serializable]
public class CAP03_PAG02 : Level//2 primera situación
{
    public CAP03_PAG02()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_2);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_2b);
    }

    /// <summary>
    /// With idea 0 the Next button is left as it was. Idea 9 enables it, and any other idea
    /// disables it. ButtonUpdate applies the same rule.
    /// </summary>
    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea != 0)
        {
            if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea != 9)
                Singleton<UIManager>.Instance.SetNextButton(false);
            else
                Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea != 0)
        {
            if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea != 9)
                Singleton<UIManager>.Instance.SetNextButton(false);
            else
                Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    public override Level GetNextLevel()
    {
        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea == 9)
        {
            return new CAP03_PAG03();
        }
        else
        {
            return new CAP03_PAG04();
        }
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG01();
    }
}

/// <summary>
/// Dead end of the first choice: going forward stores this page and the "dead11" text key in the
/// death system, then opens DeathPage.
/// </summary>
[System.Serializable]
public class CAP03_PAG03 : Level // Chillar si
{
    public CAP03_PAG03()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_4);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_4b);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead11";

        return new DeathPage();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG02();
    }
}

/// <summary>
/// Plain page linking PAG02 behind it to PAG05 ahead of it.
/// </summary>
[System.Serializable]
public class CAP03_PAG04 : Level//4 segunda situación
{
    public CAP03_PAG04()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_5);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_5b);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG05();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG02();
    }
}

/// <summary>
/// Plain page linking PAG04 behind it to PAG06 ahead of it.
/// </summary>
[System.Serializable]
public class CAP03_PAG05 : Level// 5
{
    public CAP03_PAG05()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_6);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_6b);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG06();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG04();
    }
}

/// <summary>
/// Second choice. Init starts music 13 and event 15, and event 15 is set again by each later page
/// on the PAG07 path.
/// </summary>
[System.Serializable]
public class CAP03_PAG06 : Level// 6
{
    public CAP03_PAG06()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        Singleton<LevelManager>.Instance.musicPlayer.PlayMusic(13);
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(15);

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_7);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_7b);
    }

    /// <summary>
    /// Next stays enabled for idea 0 or 10 and is disabled for any other idea. Because of this,
    /// GetNextLevel only ever sees 0 (sent to PAG11) or 10 (sent to PAG07) through the button.
    /// RefreshLevel repeats the rule.
    /// </summary>
    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        var selected = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (selected != 10 && selected != 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
            Singleton<UIManager>.Instance.SetNextButton(true);
    }

    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        var selected = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (selected != 10 && selected != 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
            Singleton<UIManager>.Instance.SetNextButton(true);
    }

    public override Level GetNextLevel()
    {
        var selected = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;

        if (selected == 10)
        {
            return new CAP03_PAG07();
        }
        else
        {
            return new CAP03_PAG11();
        }

    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG05();
    }
}

/// <summary>
/// Side path with three outcomes. Unlike the earlier choices it never disables Next, so any idea
/// can be confirmed.
/// </summary>
[System.Serializable]
public class CAP03_PAG07 : Level //Secretos 15 Como escapar de un lanzamiento de Oscuridad
{
    public CAP03_PAG07()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(15);

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_8);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_8b);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    //Metodo Refrescar
    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

    }

    /// <summary>
    /// Idea 9 goes to PAG10, 11 to PAG08 and 12 to PAG09. Any other value, 0 included, skips
    /// straight to PAG11.
    /// </summary>
    public override Level GetNextLevel()
    {
        switch (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea)
        {
            case 9:
                return new CAP03_PAG10();
                //Text a9
            case 11://A
                return new CAP03_PAG08();
                //Text a10
            case 12://B
                return new CAP03_PAG09();
            //Text a11
            default:
                return new CAP03_PAG11();
        }
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG06();
    }
}

/// <summary>
/// First of three outcome pages of PAG07. Each one sets music event 15, goes forward to PAG11 and
/// goes back to PAG07.
/// </summary>
[System.Serializable]
public class CAP03_PAG08 : Level //Render robar solo, salir
{
    public CAP03_PAG08()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(15);

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_A);//Text a10
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_Ab);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG11();
    }
    public override Level GetPrevLevel()
    {
        return new CAP03_PAG07();
    }
}


/// <summary>
/// Outcome page for idea 12. Apart from its texts it behaves like PAG08.
/// </summary>
[System.Serializable]
public class CAP03_PAG09 : Level //Render ataque por detras, salir
{
    public CAP03_PAG09()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(15);

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_B);//Text a11
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_Bb);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG11();
    }
    public override Level GetPrevLevel()
    {
        return new CAP03_PAG07();
    }

}

/// <summary>
/// Outcome page for idea 9. Apart from its texts it behaves like PAG08.
/// </summary>
[System.Serializable]
public class CAP03_PAG10 : Level //Render ataque frontal
{
    public CAP03_PAG10()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(15);

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP03_9);//Text a9(2)
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP03_9b);//Text a9(2)
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG11();
    }
    public override Level GetPrevLevel()
    {
        return new CAP03_PAG07();
    }
}
