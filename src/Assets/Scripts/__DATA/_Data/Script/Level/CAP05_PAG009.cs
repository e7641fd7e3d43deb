/*
 * Uses entries 258 and 259, calls the clock's Init(false), disables buttons while the player is
 * alive, and moves forward to CAP05_PAG020.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG009 : Level {

    public CAP05_PAG009() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 258);
        ConfigurePage(paginaBack, 259);
        Singleton<LevelManager>.Instance.reloj.Init(false);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override Level GetNextLevel()
    {
        return new CAP05_PAG020();
    }

    /// <summary>
    /// Stops the clock before opening CAP05_PAG010, whose own zoom returns to this page.
    /// </summary>
    public override Level GetZoomLevel()
    {
        Singleton<LevelManager>.Instance.reloj.Stop();
        return new CAP05_PAG010();
    }
}
