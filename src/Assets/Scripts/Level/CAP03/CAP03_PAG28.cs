/*
 * Dead-end page reached from CAP03_PAG24 with idea 0. Next stores this page and the key dead12 on
 * dSys, the same key CAP03_PAG13 uses, and returns DeathPage. Back returns to CAP03_PAG24.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG28 : Level 
{
    public CAP03_PAG28()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 160);
        this.ConfigurePage(paginaBack, 159);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        // As in each death branch in this chapter, lastPage is set before DeathPage is returned.
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead12";

        return new DeathPage();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG24();
    }
}
