/*
 * Level that records itself as current and fills the front and back pages from entries 4 and 16.
 * It sits between CAP00 and CAP00_PAG01B and enables all buttons unless the player is dead.
 */
using UnityEngine;

[System.Serializable]
public class CAP00_PAG01 : Level
{

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 4);
        ConfigurePage(paginaBack, 16);

    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead) Singleton<UIManager>.Instance.SetInteractableAllBtn(true);       

    }

    public override Level GetPrevLevel()
    {
        return new CAP00();
    }

    public override Level GetNextLevel()
    {
        return new CAP00_PAG01B();
    }
}
