/*
 * Reached from CAP05_PAG011 when idea 16 was placed. It uses entries 283 and 284, enables buttons
 * while the player is alive, goes back to CAP05_PAG011 and forward to CAP05_PAG021.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG019 : Level {

    public CAP05_PAG019() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 283);
        ConfigurePage(paginaBack, 284);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP05_PAG021();
    }

    public override Level GetPrevLevel()
    {
        return new CAP05_PAG011();
    }

}
