/*
 * Uses entries 302 and 303 and makes forward movement depend on the idea held by the current front
 * page's first idea button. RefreshLevel and ButtonUpdate apply the same test after enabling all
 * buttons. CAP06_PAG03 later reads the idea saved for this page to choose its back entry.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP06_PAG02 : Level {

    public CAP06_PAG02() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 302);
        ConfigurePage(paginaBack, 303);
    }

    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;

        // Example: idea 16 or 17 turns Next on, while idea 0 or any other value turns it off.
        if (idea != 16 && idea != 17)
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
        if (idea != 16 && idea != 17)
            Singleton<UIManager>.Instance.SetNextButton(false);
        else
            Singleton<UIManager>.Instance.SetNextButton(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP06_PAG03();
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG01();
    }
}
