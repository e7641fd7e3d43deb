/*
 * Choice page. Init sets the music event from the CAP03_PAG18 record. Next reads the live idea on
 * the first idea button of the current paper's front and branches to CAP03_PAG14, CAP03_PAG15 or a
 * death page. A time jump switches the music event to 5 and leads to CAP03_PAG18.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG13 : Level 
{
    public CAP03_PAG13()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        LevelVisited levelVisited = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG18");

        if (levelVisited != null && levelVisited.GetIdea(0) == 9) {
            Singleton<LevelManager>.Instance.musicPlayer.SetEvent(3);
        } else {
            Singleton<LevelManager>.Instance.musicPlayer.SetEvent(2);
        }

        this.ConfigurePage(pagina, 133);
        this.ConfigurePage(paginaBack, 132);

      
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

     

    }

    public override void RefreshLevel()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);


       
    }

    public override Level GetNextLevel()
    {
        // This reads the idea shown on screen, not a stored record, so the branch follows whatever
        // the button displays when Next is pressed.
        PageObject sys = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        int currentIdea = sys.botonesIdea[0].currentIdea;

        if (currentIdea == 11)
        {
            return new CAP03_PAG14();
        }
        else if (currentIdea == 12)
        {
            return new CAP03_PAG15();
        }


        // Any idea other than 11 or 12, for example 9, ends here. This page and the key dead12 are
        // stored on dSys before DeathPage is returned.
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead12";

    
        return new DeathPage();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG12();
    }

    public override Level GetTimeLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(5);
        return new CAP03_PAG18();
    }
}
