/*
 * Reached from CAP05_PAG011 or CAP05_PAG019, using entries 296 and 297 with Back turned off.
 * Moving forward resets hora to 0, plays ambience 36, sends the "trabajo" event and restarts the
 * work section at CAP05_PAG005.
 */
using System;
using UnityEngine;
using UnityEngine.Analytics;

[Serializable]
public class CAP05_PAG021 : Level
{
    public CAP05_PAG021() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 296);
        ConfigurePage(paginaBack, 297);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        Singleton<UIManager>.Instance.SetPrevButton(false);
    }

    public override Level GetNextLevel()
    {


        Singleton<LevelManager>.Instance.reloj.hora = 0;

        //INICIA EL TRABAJO
        Singleton<LevelManager>.Instance.musicPlayer.PlayAmbience(36);
        Analytics.CustomEvent("trabajo");
        return new CAP05_PAG005();
    }
}
