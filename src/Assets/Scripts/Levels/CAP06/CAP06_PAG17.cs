/*
 * Level configured with 335 and 336, reached when both CAP06_PAG14 buttons hold 16. Init sets
 * music event 11 and Next goes to CAP06_PAG18. Prev sets event 3, the event CAP06_PAG13's Init
 * sets, before returning CAP06_PAG14.
 */
using UnityEngine;

[System.Serializable]
public class CAP06_PAG17 : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(11);
        ConfigurePage(pagina, 335);
        ConfigurePage(paginaBack, 336);

    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
    }

    public override Level GetNextLevel()
    {
        return new CAP06_PAG18();
    }

    public override Level GetPrevLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(3);
        return new CAP06_PAG14();
    }
}
