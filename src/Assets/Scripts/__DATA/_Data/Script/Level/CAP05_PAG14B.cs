/*
 * Second step of the chain, using entries 288 and 271 and calling the clock's Init(false). At hora
 * 10, forward goes to CAP05_PAG020. Otherwise idea 16 in the current front page's first idea
 * button leads to CAP05_PAG015, and any other idea moves on to CAP05_PAG014C.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG014B : Level {

    public CAP05_PAG014B() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 288);
        ConfigurePage(paginaBack, 271);
        Singleton<LevelManager>.Instance.reloj.Init(false);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override Level GetNextLevel()
    {

        if (Singleton<LevelManager>.Instance.reloj.hora == 10)
            return new CAP05_PAG020();
        //revisar tomo
        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea != 16)
            return new CAP05_PAG014C();

        // Recorded before returning CAP05_PAG015, whose Init switches on lastPage.name to pick its
        // front entry.
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        return new CAP05_PAG015();
    }

}
