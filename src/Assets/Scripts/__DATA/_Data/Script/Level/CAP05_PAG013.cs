/*
 * Zoomed view of CAP05_PAG012, using entries 267 and 268 with buttons disabled while the player is
 * alive. Zooming out stops the clock and returns a new CAP05_PAG012, whose Init calls the clock's
 * Init(false) again.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG013 : Level {

    public CAP05_PAG013() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 267);
        ConfigurePage(paginaBack, 268);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override Level GetZoomLevel()
    {
        Singleton<LevelManager>.Instance.reloj.Stop();
        return new CAP05_PAG012();
    }

}
