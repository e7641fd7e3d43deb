/*
 * Page on the route out of CAP03_PAG18 when its idea is not 9. Back returns to CAP03_PAG18, and
 * Next goes to CAP03_PAG20, where Next is disabled.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG19 : Level 
{
    public CAP03_PAG19()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 144);
        this.ConfigurePage(paginaBack, 143);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG20();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG18();
    }
}
