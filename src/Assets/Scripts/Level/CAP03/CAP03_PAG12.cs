/*
 * Page between CAP03_PAG11 and CAP03_PAG13. Its zoom target depends on the CAP03_PAG18 record: no
 * record, or any idea other than 9, zooms to CAP03_PAG16, and idea 9 zooms to CAP03_PAG17.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG12 : Level 
{
    public CAP03_PAG12()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 131);
        this.ConfigurePage(paginaBack, 130);


    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG13();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG11();
    }

    /// <summary>
    /// CAP03_PAG16 and CAP03_PAG17 both zoom back to this page, so either zoom is a round trip that
    /// returns here.
    /// </summary>
    public override Level GetZoomLevel()
    {
        LevelVisited l = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG18");

        if (l == null)
        {
            return new CAP03_PAG16();
        }

        // Existe

        LevelVisited levelVisited = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG18");
        if (levelVisited.GetIdea(0) == 9)
        { 
            return new CAP03_PAG17();
        }


        return new CAP03_PAG16();


    }
}
