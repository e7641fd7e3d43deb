/*
 * Page reached from CAP03_PAG13 with idea 12. Next chooses CAP03_PAG23 or CAP03_PAG22 from stored
 * records, and Back returns to CAP03_PAG13.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG15 : Level 
{
    public CAP03_PAG15()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 135);
        this.ConfigurePage(paginaBack, 134);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true); 
    }

    public override Level GetNextLevel() {

        LevelVisited levelVisited18 = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG18");
        LevelVisited l = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG17");

        // With no CAP03_PAG17 record, the CAP03_PAG18 record decides: idea 9 gives CAP03_PAG23,
        // and anything else or no record gives CAP03_PAG22. With a CAP03_PAG17 record, only its
        // idea 10 gives CAP03_PAG23.
        if (l == null)
        {
            if (levelVisited18 != null && levelVisited18.GetIdea(0) == 9) {
                return new CAP03_PAG23();
            }

            return new CAP03_PAG22();
        }
        else if (l.GetIdea(0) == 10)
        {
            return new CAP03_PAG23();
        }

        return new CAP03_PAG22();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG13();
    }
}
