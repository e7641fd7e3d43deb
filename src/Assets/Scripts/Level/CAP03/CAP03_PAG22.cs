/*
 * Dead-end page. Next always stores this page and the key dead13 on dSys and returns DeathPage.
 * Back rebuilds the route from the CAP03_PAG13 record.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG22 : Level 
{
    public CAP03_PAG22()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 149);
        this.ConfigurePage(paginaBack, 150);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead13";

      
        return new DeathPage();
    }

    public override Level GetPrevLevel()
    {
        LevelVisited levelVisited = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG13");
        // Idea 11 stored for CAP03_PAG13 returns CAP03_PAG14, and any other value returns
        // CAP03_PAG15. These are the two pages that lead here.
        if (levelVisited.GetIdea(0) == 11)
        {

            return new CAP03_PAG14();
        }

        return new CAP03_PAG15();
    }
}
