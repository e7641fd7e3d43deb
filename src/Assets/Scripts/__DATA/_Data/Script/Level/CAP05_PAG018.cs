/*
 * Final page before chapter six, using entries 281 and 282 and linking back to CAP05_PAG017.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class CAP05_PAG018 : Level {

    #region PUBLIC
    public CAP05_PAG018() { }


    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 281);
        ConfigurePage(paginaBack, 282);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    /// <summary>
    /// Moving on advances the border, plays event 4, replaces playerIdeas with a new empty list and
    /// clears the UI chest, so ideas collected so far are not carried into CAP06.
    /// </summary>
    public override Level GetNextLevel()
    {
        Singleton<LevelManager>.Instance.borderManager.NextBorder();
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(4);
        Singleton<PlayerDataManager>.Instance.data.playerIdeas = new List<int>();
        Singleton<UIManager>.Instance.chest.Clear();
        return new CAP06();
    }

    public override Level GetPrevLevel()
    {
        return new CAP05_PAG017();
    }

    #endregion

}
