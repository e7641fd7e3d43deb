/*
 * Reached from CAP05_PAG014E. It plays event 3 and fills entries 277 and 278. Buttons are enabled
 * while the player is alive, but Back is turned off on each update, so the only way out is forward
 * to CAP05_PAG017.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG016 : Level {

    #region PUBLIC
    public CAP05_PAG016() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(3);
        ConfigurePage(pagina,277);
        ConfigurePage(paginaBack,278);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        Singleton<UIManager>.Instance.SetPrevButton(false);


    }
    public override Level GetNextLevel()
    {
        return new CAP05_PAG017();
    }

    #endregion  
}   
