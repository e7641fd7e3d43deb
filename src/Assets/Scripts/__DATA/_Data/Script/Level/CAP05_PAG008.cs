/*
 * Fills its sides from entries 256 and 257, calls the clock's Init(false), keeps buttons disabled
 * while the player is alive, and always moves forward to CAP05_PAG020.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG008 : Level
{

    public CAP05_PAG008() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 256);
        ConfigurePage(paginaBack, 257);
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

}
