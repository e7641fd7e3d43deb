/*
 * First content page of chapter 4. It fills its front and back pages, resets the bookmark system
 * on each ButtonUpdate, goes on to CAP04_PAG002 and returns to the CAP04 opening page.
 */
using UnityEngine;

[System.Serializable]
public class CAP04_PAG001 : Level 
{
    public CAP04_PAG001()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        this.ConfigurePage(pagina, 178);
        this.ConfigurePage(paginaBack, 179);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG002();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04();
    }
}
