/*
 * Branching level configured with 317 and 318. The first idea button on the current front page
 * decides both whether Next is allowed and where it leads. Prev sets music event 1 before
 * returning CAP06_PAG06.
 */
using UnityEngine;

[System.Serializable]
public class CAP06_PAG08 : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 317);
        ConfigurePage(paginaBack, 318);
    }

    /// <summary>
    /// Same rule as ButtonUpdate: Next is enabled only when the first idea is 0 or 9, so any other
    /// idea, for example 4, turns it off.
    /// </summary>
    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;

        if (idea != 9 && idea != 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }


    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;

        if (idea != 9 && idea != 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    /// <summary>
    /// Read again at the moment of turning: 0 leads to CAP06_PAG09 and anything else leads to
    /// CAP06_PAG13. Under the Next rule above, that other value is idea 9.
    /// </summary>
    public override Level GetNextLevel()
    {
        int nextIdea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (nextIdea == 0)
        {
            return new CAP06_PAG09();
        }
        else
        {
            return new CAP06_PAG13();
        }
    }

    public override Level GetPrevLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(1);
        return new CAP06_PAG06();
    }

}
