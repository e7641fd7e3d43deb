/*
 * Linear page between CAP06_PAG03 and CAP06_PAG05 that fills its sides from entries 306 and 307
 * and enables every button while the player is alive.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP06_PAG04 : Level {

    public CAP06_PAG04() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 306);
        ConfigurePage(paginaBack, 307);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP06_PAG05();
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG03();
    }
}
