/*
 * Page reached from CAP03_PAG13 with idea 11. Next depends on the stored CAP03_PAG17 record, and
 * Back returns to CAP03_PAG13.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG14 : Level 
{
    public CAP03_PAG14()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 137);
        this.ConfigurePage(paginaBack, 136);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true); 
    }

    public override Level GetNextLevel() {
        LevelVisited levelVisited = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG17");

        // Idea 10 stored for CAP03_PAG17 leads to CAP03_PAG23. No record, or any other value,
        // leads to CAP03_PAG22, whose Next ends in a death page.
        if (levelVisited != null && levelVisited.GetIdea(0) == 10)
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
