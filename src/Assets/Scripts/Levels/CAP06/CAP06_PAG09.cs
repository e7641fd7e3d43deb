/*
 * Level configured with 319 and 320 that has two exits. Time travel sets music event 5 and goes to
 * CAP06_PAG10, Next plays effect 38 and goes to CAP06_PAG11, and Prev returns CAP06_PAG08.
 */
using UnityEngine;

[System.Serializable]
public class CAP06_PAG09 : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(2);
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 319);
        ConfigurePage(paginaBack, 320);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
    }

    public override Level GetTimeLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(5);
        return new CAP06_PAG10();
    }

    /// <summary>
    /// The effect plays when LevelManager.Next requests the successor, before the page flip starts.
    /// </summary>
    public override Level GetNextLevel()
    {

        Singleton<LevelManager>.Instance.musicPlayer.PlayFX(38);
        return new CAP06_PAG11();
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG08();
    }

}
