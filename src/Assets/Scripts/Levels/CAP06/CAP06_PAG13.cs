/*
 * Level configured with 327 and 328, reached when CAP06_PAG08's first idea is not 0. Init sets
 * music event 3, Next goes to CAP06_PAG14, and Prev sets event 1 before returning CAP06_PAG08.
 */
using UnityEngine;

[System.Serializable]
public class CAP06_PAG13 : Level
{

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(3);
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 327);
        ConfigurePage(paginaBack, 328);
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
        return new CAP06_PAG14();
    }

    public override Level GetPrevLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(1);
        return new CAP06_PAG08();
    }

}
