/*
 * Choice page reached from CAP03_PAG14 or CAP03_PAG15. Next is enabled only while the first idea
 * button on the current paper's front shows 12 or 0, checked the same way in ButtonUpdate and
 * RefreshLevel. GetNextLevel sends 12 to CAP03_PAG25 and anything else to CAP03_PAG24. Back uses
 * the stored CAP03_PAG13 idea, as CAP03_PAG22 does.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG23: Level 
{
    public CAP03_PAG23()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 151);
        this.ConfigurePage(paginaBack, 152);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);


        PageObject sys = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        int currentIdea = sys.botonesIdea[0].currentIdea;



        // For example, 0 or 12 turns Next on and 3 turns it off. This runs after the blanket
        // enable, so it is the last setting that button receives.
        if (currentIdea != 12 && currentIdea != 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    public override void RefreshLevel()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);


        PageObject sys = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        int currentIdea = sys.botonesIdea[0].currentIdea;



        if (currentIdea != 12 && currentIdea != 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }
    public override Level GetNextLevel()
    {
        PageObject sys = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        int currentIdea = sys.botonesIdea[0].currentIdea;

        // Only 12 is tested, so 0 and any other idea fall through to CAP03_PAG24.
        if (currentIdea == 12)
        {
            return new CAP03_PAG25();
        }

        return new CAP03_PAG24();
    }

    public override Level GetPrevLevel()
    {
        LevelVisited levelVisited = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG13");
        if (levelVisited.GetIdea(0) == 11)
        {

            return new CAP03_PAG14();
        }

        return new CAP03_PAG15();
    }
}
