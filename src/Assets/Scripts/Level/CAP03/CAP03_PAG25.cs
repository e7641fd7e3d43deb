/*
 * Counterpart of CAP03_PAG24 for the idea 12 branch of CAP03_PAG23. It uses the same front page,
 * 153, with a different back. Next is enabled only for idea 0 or 3 on the first idea button of the
 * current paper's front. GetNextLevel sends 0 to CAP03_PAG29 and anything else to CAP03_PAG27, and
 * both continue to CAP03_PAG30.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG25 : Level 
{
    public CAP03_PAG25()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 153);
        this.ConfigurePage(paginaBack, 155);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        PageObject sys = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        int currentIdea = sys.botonesIdea[0].currentIdea;



        // Checked after the blanket enable so it is the last setting for Next. For example, 3
        // enables it and 9 disables it; RefreshLevel repeats the same test.
        if (currentIdea != 0 && currentIdea != 3)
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



        if (currentIdea != 0 && currentIdea != 3)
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


        // Only 0 is tested, so 3 and any other idea reach CAP03_PAG27.
        if (currentIdea == 0)
        {
            return new CAP03_PAG29();
        }
        return new CAP03_PAG27();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG23();
    }
}
