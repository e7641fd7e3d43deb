/*
 * Zoomed view reached from CAP03_PAG12 when CAP03_PAG18 has no record or its idea is not 9. It
 * locks all buttons while isDead is false, and its only way out is zooming back to CAP03_PAG12.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG16 : Level 
{
    public CAP03_PAG16()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 139);
        this.ConfigurePage(paginaBack, 138);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override Level GetZoomLevel()
    {
        return new CAP03_PAG12();
    }
}
