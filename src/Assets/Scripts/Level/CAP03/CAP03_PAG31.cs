/*
 * First page after the CAP03_PAG30 junction. Init switches the music event to 18, ButtonUpdate
 * resets the bookmark system, and Back sets event 19 before returning to CAP03_PAG30.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG31 : Level 
{
    public CAP03_PAG31()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(18);
        this.ConfigurePage(pagina, 165);
        this.ConfigurePage(paginaBack, 164);

    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG32();

    }

    public override Level GetPrevLevel()
    {
        // CAP03_PAG33's Init also sets 19 and its Back sets 18 again, so moving either way across
        // this stretch leaves matching events.
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(19);
        return new CAP03_PAG30();
    }
}
