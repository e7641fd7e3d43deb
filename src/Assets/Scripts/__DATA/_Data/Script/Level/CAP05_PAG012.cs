/*
 * Uses front entry 264 and picks back entry 266 if level key "CAP05_PAG12" was visited, otherwise
 * 265. It plays event 2 and calls the clock's Init(false). Forward goes to CAP05_PAG020 at hora 10
 * and to CAP05_PAG014A otherwise. Zooming stops the clock and opens CAP05_PAG013.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG012 : Level {

    public CAP05_PAG012() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(2);

        if (Singleton<PlayerDataManager>.Instance.data.IsLevelVisited("CAP05_PAG12"))        
            ConfigurePage(paginaBack, 266);
        else        
            ConfigurePage(paginaBack, 265);
        
        ConfigurePage(pagina, 264);
        Singleton<LevelManager>.Instance.reloj.Init(false);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override Level GetNextLevel()
    {
       
        if (Singleton<LevelManager>.Instance.reloj.hora == 10)
            return new CAP05_PAG020();


      
            // Enters the CAP05_PAG014A to CAP05_PAG014E chain.
            return new CAP05_PAG014A();


       
    }

    public override Level GetZoomLevel()
    {
        Singleton<LevelManager>.Instance.reloj.Stop();
        return new CAP05_PAG013();
    }

}
