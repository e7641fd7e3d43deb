/*
 * Chooses its content by whether the level key "CAP05_PAG12" has been visited. If it has, the page
 * uses entries 287 and 292 and sets tieneHueco; if not, it uses entries 254 and 255. Forward goes
 * to CAP05_PAG020 at hora 10, and to CAP05_PAG012 or CAP05_PAG008 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG007 : Level
{
    /// <summary>
    /// Set only in Init. When true, GetNextLevel skips the image check and goes straight to
    /// CAP05_PAG012.
    /// </summary>
    public bool tieneHueco = false;

    public CAP05_PAG007() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

      
            if (Singleton<PlayerDataManager>.Instance.data.IsLevelVisited("CAP05_PAG12"))
            {
                tieneHueco = true;
                ConfigurePage(pagina, 287);
                ConfigurePage(paginaBack, 292);
            }
            else
            {
                ConfigurePage(pagina, 254);
                ConfigurePage(paginaBack, 255);
            }
        
        Singleton<LevelManager>.Instance.reloj.Init(false);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override Level GetNextLevel()
    {
        bool pasarPorSegunda = true;

        if (Singleton<LevelManager>.Instance.reloj.hora == 10)
            return new CAP05_PAG020();

        if (tieneHueco)
            return new CAP05_PAG012();
        else
        {
            // Without tieneHueco, the route depends on image state 0 of the record found under
            // "CAP05_PAG07": false leads to CAP05_PAG008 and true leads to CAP05_PAG012.
            if (!Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP05_PAG07").GetStateImage(0))
                pasarPorSegunda = false;
            
            if (pasarPorSegunda)
                return new CAP05_PAG012();
            else
                return new CAP05_PAG008();
        }


    }
}
