/*
 * Page reached from CAP03_PAG25 when its idea is not 0. Next goes to CAP03_PAG30, whose Back
 * returns here when CAP03_PAG23 stored 12 and the CAP03_PAG24 record holds 3.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG27 : Level 
{
    public CAP03_PAG27()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 158);
        this.ConfigurePage(paginaBack, 170);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG30();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG25();
    }
}
