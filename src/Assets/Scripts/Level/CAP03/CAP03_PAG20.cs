/*
 * End of the CAP03_PAG19 route. Next is disabled in both ButtonUpdate and RefreshLevel, after the
 * blanket enable, so the only ways on are Back to CAP03_PAG19 or a time jump.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG20 : Level 
{
    public CAP03_PAG20()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 146);
        this.ConfigurePage(paginaBack, 145);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        Singleton<UIManager>.Instance.SetNextButton(false);
    }

    public override void RefreshLevel()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);


        Singleton<UIManager>.Instance.SetNextButton(false);
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG19();
    }

    /// <summary>
    /// The time jump sets music event 12 and returns to CAP03_PAG13, the choice page whose own time
    /// jump led to CAP03_PAG18.
    /// </summary>
    public override Level GetTimeLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(12);
        return new CAP03_PAG13();
    }
}
