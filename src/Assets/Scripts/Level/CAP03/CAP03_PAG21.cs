/*
 * End of the idea 9 route from CAP03_PAG18. Next is disabled in ButtonUpdate and RefreshLevel
 * after the blanket enable, which leaves Back to CAP03_PAG18 or the time jump.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG21 : Level 
{
    public CAP03_PAG21()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 148);
        this.ConfigurePage(paginaBack, 147);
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
        return new CAP03_PAG18();
    }

    /// <summary>
    /// Same as CAP03_PAG20: music event 12, then back to CAP03_PAG13. There, Init picks event 3 if
    /// the CAP03_PAG18 record holds idea 9.
    /// </summary>
    public override Level GetTimeLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(12);
        return new CAP03_PAG13();
    }
}
