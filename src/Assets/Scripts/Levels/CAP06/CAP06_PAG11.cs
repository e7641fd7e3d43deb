/*
 * Plain level configured with 323 and 324 that sits between CAP06_PAG09 and CAP06_PAG12, with
 * buttons enabled unless the player is dead. CAP06_PAG12 copies the first idea saved for this
 * level.
 */
using UnityEngine;

[System.Serializable]
public class CAP06_PAG11 : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 323);
        ConfigurePage(paginaBack, 324);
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
        return new CAP06_PAG12();
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG09();
    }

}
