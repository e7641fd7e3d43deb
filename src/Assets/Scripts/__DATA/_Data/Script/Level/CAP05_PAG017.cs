/*
 * Linear page between CAP05_PAG016 and CAP05_PAG018 that fills its sides from entries 280 and 279
 * and enables every button while the player is alive.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG017 : Level {

    public CAP05_PAG017() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 280);
        ConfigurePage(paginaBack, 279);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP05_PAG018();
    }

    public override Level GetPrevLevel()
    {
        return new CAP05_PAG016();
    }

}
