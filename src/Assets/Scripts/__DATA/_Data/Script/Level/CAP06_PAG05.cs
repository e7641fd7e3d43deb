/*
 * Linear page between CAP06_PAG04 and CAP06_PAG06 that fills its sides from entries 309 and 310
 * and enables every button while the player is alive.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP06_PAG05 : Level {

    public CAP06_PAG05() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 309);
        ConfigurePage(paginaBack, 310);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP06_PAG06();
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG04();
    }
}
