/*
 * Closes the CAP05_PAG014 chain. It calls the clock's Init(false) and picks its front entry from
 * the name of dSys.lastPage, while the back page is entry 276 in every case. Forward always leads
 * to CAP05_PAG020.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG015 : Level {

    public CAP05_PAG015() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.reloj.Init(false);
        // CAP05_PAG014A through CAP05_PAG014D assign dSys.lastPage to themselves just before
        // returning this page, so it must already be set when Init runs.
        Debug.Log("DSYS ES: " + Singleton<LevelManager>.Instance.dSys.lastPage.name);
        // Example: the name "CAP05_PAG14BC" gives front entry 294. Any name not listed falls to
        // the default and gets 275, the same result as "CAP05_PAG14BA".
        switch (Singleton<LevelManager>.Instance.dSys.lastPage.name)
        {
            case "CAP05_PAG14BA":
                ConfigurePage(pagina, 275);
                ConfigurePage(paginaBack, 276);
                break;
            case "CAP05_PAG14BB":
                ConfigurePage(pagina, 293);
                ConfigurePage(paginaBack, 276);
                break;
            case "CAP05_PAG14BC":
                ConfigurePage(pagina, 294);
                ConfigurePage(paginaBack, 276);
                break;
            case "CAP05_PAG14BD":
                ConfigurePage(pagina, 295);
                ConfigurePage(paginaBack, 276);
                break;

            default:
                ConfigurePage(pagina, 275);
                ConfigurePage(paginaBack, 276);
                break;
        }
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
