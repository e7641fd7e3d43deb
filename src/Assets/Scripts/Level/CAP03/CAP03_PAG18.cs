/*
 * Choice page entered by the time jump from CAP03_PAG13. Back is always disabled. Next is enabled
 * only while the first idea button on the current paper's front shows 9 or 12, and ButtonUpdate
 * and RefreshLevel apply the same rule. Next leads to CAP03_PAG21 for 9 and to CAP03_PAG19 for
 * anything else.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG18 : Level 
{
    public CAP03_PAG18()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 141);
        this.ConfigurePage(paginaBack, 142);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);


        // This runs after the blanket enable above, so the last setting the prev button receives
        // is off. The next button is settled the same way below.
        Singleton<UIManager>.Instance.SetPrevButton(false);

        PageObject sys = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        int currentIdea = sys.botonesIdea[0].currentIdea;

        // For example, idea 12 enables Next and GetNextLevel then returns CAP03_PAG19, while idea
        // 5 disables Next.
        if (currentIdea != 9 && currentIdea != 12)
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


        Singleton<UIManager>.Instance.SetPrevButton(false);

        PageObject sys = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>();
        int currentIdea = sys.botonesIdea[0].currentIdea;


        if (currentIdea != 9 && currentIdea != 12)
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



        if (currentIdea == 9)
        {
            return new CAP03_PAG21();
        }

        return new CAP03_PAG19();
    }
}
