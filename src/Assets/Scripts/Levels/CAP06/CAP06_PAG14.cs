/*
 * Level configured with 329 and 330 whose two idea buttons on the current front page choose among
 * three successors. The only accepted values are 0 and 16, and at least one button must hold 16.
 */
using UnityEngine;

[System.Serializable]
public class CAP06_PAG14 : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 329);
        ConfigurePage(paginaBack, 330);
    }

    /// <summary>
    /// Operator precedence groups this as (a &amp;&amp; b) || (c &amp;&amp; d) || (e &amp;&amp; f).
    /// Next is off if either button holds anything but 0 or 16, or if both are 0. Only (16, 0), (0,
    /// 16) and (16, 16) enable it, and ButtonUpdate uses the same rule.
    /// </summary>
    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        int idea2 = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[1].currentIdea;

        if (idea != 0 && idea != 16 || idea2 != 0 && idea2 != 16 || idea == 0 && idea2 == 0)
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
        int idea2 = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[1].currentIdea;

        if (idea != 0 && idea != 16 || idea2 != 0 && idea2 != 16 || idea == 0 && idea2 == 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    /// <summary>
    /// Two 16s lead to CAP06_PAG17, 16 in the first button only leads to CAP06_PAG15, and the
    /// remaining accepted case, (0, 16), leads to CAP06_PAG16.
    /// </summary>
    public override Level GetNextLevel()
    {
        int nextIdea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        int nextIdea2 = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[1].currentIdea;

        if (nextIdea == 16 && nextIdea2 == 16)
        {
            return new CAP06_PAG17();
        }
        else if (nextIdea == 16)
        {
            return new CAP06_PAG15();
        }
        else
        {
            return new CAP06_PAG16();
        }
    }

    /// <summary>
    /// Prev goes to CAP06_PAG13 whatever the buttons hold.
    /// </summary>
    public override Level GetPrevLevel()
    {
        return new CAP06_PAG13();
    }
}
