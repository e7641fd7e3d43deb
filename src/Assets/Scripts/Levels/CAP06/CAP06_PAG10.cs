/*
 * Level configured with 321 and 322 that is left only by time travel, since its buttons are
 * disabled while the player is alive. GetTimeLevel sets music event 12, the number ChapterSelect
 * switches event 5 to, before returning CAP06_PAG09.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CAP06_PAG10 : Level
{
    

    public override void Init(PageObject pagina, PageObject paginaBack)
    {

        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 321);
        ConfigurePage(paginaBack, 322);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
        }
    }

    public override Level GetTimeLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(12);
        return new CAP06_PAG09();
    }


}
