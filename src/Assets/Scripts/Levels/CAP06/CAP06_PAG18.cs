/*
 * Plain level configured with 337 and 338 that links CAP06_PAG17 and CAP06_PAG19, with buttons
 * enabled unless the player is dead.
 */
using UnityEngine;


[System.Serializable]
public class CAP06_PAG18 : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 337);
        ConfigurePage(paginaBack, 338);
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
        return new CAP06_PAG19();
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG17();
    }

}
