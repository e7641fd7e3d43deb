/*
 * Plays event 1, uses front entry 304, and picks its back entry from idea 0 saved for
 * "CAP06_PAG02": 305 for idea 16, 308 for any other value, including 17. Back leads to CAP06_PAG02
 * and forward to CAP06_PAG04.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP06_PAG03 : Level {

    public CAP06_PAG03() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(1);
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 304);

        //TURNOS HOJA
        if (Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG02").GetIdea(0) == 16)        
            ConfigurePage(paginaBack, 305);
        
        else        
            ConfigurePage(paginaBack, 308);
        
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP06_PAG04();
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG02();
    }
}
