/*
 * Registers itself as the current level, fills its front and back pages from entries 246 and 247,
 * and enables every button while the player is alive. Back leads to CAP05_PAG002 and forward leads
 * to CAP05_PAG004.
 */
using System;
using UnityEngine;
using UnityEngine.Analytics;

[Serializable]
public class CAP05_PAG003 : Level {

    public CAP05_PAG003() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 246);
        ConfigurePage(paginaBack, 247);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP05_PAG004();
    }

    public override Level GetPrevLevel()
    {
        return new CAP05_PAG002();
    }
}
