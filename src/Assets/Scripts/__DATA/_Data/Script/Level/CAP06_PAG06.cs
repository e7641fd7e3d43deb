/*
 * Uses entries 311 and 312. In both RefreshLevel and ButtonUpdate, Next is enabled only when the
 * current front page's first idea button holds idea 0 or 17. Moving forward branches on that same
 * idea: 17 leads to CAP06_PAG06bis and anything else to CAP06_PAG08. Back leads to CAP06_PAG05.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP06_PAG06 : Level {

    public CAP06_PAG06() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, 311);

        ConfigurePage(paginaBack, 312);

    }

    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;

        // Example: idea 5 turns Next off, while idea 0 turns it on and later routes to
        // CAP06_PAG08.
        if (idea != 0 && idea != 17)
            Singleton<UIManager>.Instance.SetNextButton(false);
        else
            Singleton<UIManager>.Instance.SetNextButton(true);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        //TURNOS HOJA
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;


        // Same rule as in RefreshLevel, so the Next button agrees whichever of the two methods ran
        // last.
        if (idea != 0 && idea != 17)
            Singleton<UIManager>.Instance.SetNextButton(false);
        else
            Singleton<UIManager>.Instance.SetNextButton(true);
    }


    public override Level GetNextLevel()
    {
        // Only idea 17 is tested here, so idea 0 or any other value that reaches this point goes
        // to CAP06_PAG08.
        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea == 17)
            return new CAP06_PAG06bis();



        return new CAP06_PAG08();
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG05();
    }
}
