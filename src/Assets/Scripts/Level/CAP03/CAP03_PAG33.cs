/*
 * Last page of the chapter. Init sets music event 19 between filling the front and back pages.
 * Back restores event 18 for CAP03_PAG32. Next ends the music, advances the border and moves on to
 * CAP04.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG33 : Level 
{
    public CAP03_PAG33()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        this.ConfigurePage(pagina, 175);
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(19);
        this.ConfigurePage(paginaBack, 174);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        // The music end and border change happen only on forward movement; going back leaves both
        // untouched.
        Singleton<LevelManager>.Instance.musicPlayer.SetMusicEnd();
        Singleton<LevelManager>.Instance.borderManager.NextBorder();
        return new CAP04();
    }

    public override Level GetPrevLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(18);
        return new CAP03_PAG32();
    }
}
