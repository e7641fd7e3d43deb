/*
 * Level configured with 339 and 340 that follows CAP06_PAG18. It defines no successor of its own
 * and only enables buttons unless the player is dead.
 */
using UnityEngine;


[System.Serializable]
public class CAP06_PAG19 : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 339);
        ConfigurePage(paginaBack, 340);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG18();
    }

}
