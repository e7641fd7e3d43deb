/*
 * Page of chapter 4 sitting between CAP04_PAG002 and CAP04_PAG003. It fills its pages with content
 * 217 and 218 and enables all buttons unless the level manager's isDead flag is set.
 */
using UnityEngine;
[System.Serializable]

public class CAP04_PAG002bis : Level
{
    public CAP04_PAG002bis()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        this.ConfigurePage(pagina, 217);
        this.ConfigurePage(paginaBack, 218);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG003();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG002();
    }
}
