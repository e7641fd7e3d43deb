/*
 * Sits between CAP05_PAG003 and CAP05_PAG005, fills its sides from entries 249 and 248, and keeps
 * all buttons enabled while the player is alive.
 */
using System;
using UnityEngine;
using UnityEngine.Analytics;

[Serializable]
public class CAP05_PAG004 : Level {

    public CAP05_PAG004() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 249);
        ConfigurePage(paginaBack, 248);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

    }

    /// <summary>
    /// Before handing over to CAP05_PAG005, it switches the ambience to track 36 and sends the
    /// "trabajo" analytics event. CAP05_PAG020 and CAP05_PAG021 repeat both steps when they
    /// re-enter the work section.
    /// </summary>
    public override Level GetNextLevel()
    {

        //INICIA EL TRABAJO
        Singleton<LevelManager>.Instance.musicPlayer.PlayAmbience(36);
        Analytics.CustomEvent("trabajo");
        return new CAP05_PAG005();


    }

    public override Level GetPrevLevel()
    {
        return new CAP05_PAG003();
    }
}
