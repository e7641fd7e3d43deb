/*
 * First page after the chapter six opening, using entries 300 and 301, linking back to CAP06 and
 * forward to CAP06_PAG02.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP06_PAG01 : Level {

    public CAP06_PAG01() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 300);
        ConfigurePage(paginaBack, 301);

    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        // Resets the bookmark system on every button update, after CAP06 has opened it.
        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        return new CAP06_PAG02();
    }

    public override Level GetPrevLevel()
    {
        return new CAP06();
    }
}
