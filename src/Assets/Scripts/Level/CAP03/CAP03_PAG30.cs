/*
 * Junction where the paths from CAP03_PAG26 through CAP03_PAG29 meet. Next is enabled only while
 * the first idea button on the current paper's front shows 3 or 0, rechecked in ButtonUpdate and
 * RefreshLevel. Idea 3 continues to CAP03_PAG31, and other ideas lead to a death page. Back works
 * out which of the four pages was read from the stored ideas of CAP03_PAG23 and CAP03_PAG24.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG30 : Level 
{
    public CAP03_PAG30()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 162);
        this.ConfigurePage(paginaBack, 163);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        PageObject sys = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        int currentIdea = sys.botonesIdea[0].currentIdea;


        // This runs after the blanket enable, so it is the last setting for Next. For example, 5
        // disables it.
        if (currentIdea != 3 && currentIdea != 0)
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


        if (currentIdea != 3 && currentIdea != 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    public override Level GetNextLevel() {
        PageObject sys = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        int currentIdea = sys.botonesIdea[0].currentIdea;

        if (currentIdea == 3) 
        {
            return new CAP03_PAG31();
        }

        // Reached for 0 or any idea other than 3. This page and the key dead14 are stored on dSys
        // before DeathPage is returned.
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead14";

        return new DeathPage();
    }

    public override Level GetPrevLevel()
    {
        LevelVisited levelVisited = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG23");
        // Two-step lookup: the CAP03_PAG23 idea picks the pair, then the idea stored under
        // CAP03_PAG24 picks within it. For example, 12 then 3 gives CAP03_PAG27, 12 then 0 gives
        // CAP03_PAG29, 0 then 3 gives CAP03_PAG26, and 0 then 0 gives CAP03_PAG28.
        if (levelVisited.GetIdea(0) == 12)
        {
            LevelVisited levelVisited24 = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG24");
            if (levelVisited24.GetIdea(0) == 3)
            {
                return new CAP03_PAG27();
            }
            return new CAP03_PAG29();
        }
        LevelVisited levelVisited26 = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG24");
        if (levelVisited26.GetIdea(0) == 3)
        {
            return new CAP03_PAG26();
        }
        return new CAP03_PAG28();
    }
}
