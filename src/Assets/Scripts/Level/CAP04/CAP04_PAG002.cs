/*
 * Page of chapter 4 between CAP04_PAG001 and CAP04_PAG002bis. It registers itself as current,
 * fills its front and back pages, and enables all buttons while isDead is false.
 */
using UnityEngine;

[System.Serializable]
public class CAP04_PAG002 : Level 
{
    public CAP04_PAG002()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        this.ConfigurePage(pagina, 180);
        this.ConfigurePage(paginaBack, 181);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG002bis();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG001();
    }
}
