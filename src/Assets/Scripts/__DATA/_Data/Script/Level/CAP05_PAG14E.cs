/*
 * Last step of the chain, using entries 291 and 274 and calling the clock's Init(false), with
 * buttons disabled while the player is alive. Forward always goes to CAP05_PAG016, with no hora or
 * idea check.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG014E : Level {

    public CAP05_PAG014E() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 291);
        ConfigurePage(paginaBack, 274);
        Singleton<LevelManager>.Instance.reloj.Init(false);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override Level GetNextLevel()
    {
        return new CAP05_PAG016();
    }
}
