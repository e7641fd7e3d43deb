/*
 * Zoomed view reached from CAP05_PAG009, using entries 260 and 261 and leaving the clock
 * untouched. Zooming out builds a new CAP05_PAG009, whose Init calls the clock's Init(false)
 * again.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG010 : Level {

    public CAP05_PAG010() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 260);
        ConfigurePage(paginaBack, 261);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override Level GetZoomLevel()
    {
        return new CAP05_PAG009();
    }
}
