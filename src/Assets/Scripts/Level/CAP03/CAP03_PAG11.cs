/*
 * Sets up a page in a branching chapter. Init picks the music event from the CAP03_PAG18 record,
 * stops ambience 9, registers this page as current and fills the front and back pages. Next always
 * goes to CAP03_PAG12. Back rebuilds the reader's route from the ideas stored for CAP03_PAG06 and
 * CAP03_PAG07.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG11 : Level 
{
    public CAP03_PAG11()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        LevelVisited levelVisited = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG18");
        // Event 3 is used only when a CAP03_PAG18 record exists and holds idea 9 at index 0. A
        // missing record or any other value gives event 2, so the null test must come first.
        if (levelVisited != null && levelVisited.GetIdea(0) == 9) {
            Singleton<LevelManager>.Instance.musicPlayer.SetEvent(3);
        } else {
            Singleton<LevelManager>.Instance.musicPlayer.SetEvent(2);
        }

        Singleton<LevelManager>.Instance.musicPlayer.StopAmbience(9);

        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        this.ConfigurePage(pagina, 129);
        this.ConfigurePage(paginaBack, 128);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG12();
    }

    public override Level GetPrevLevel()
    {
        LevelVisited levelVisited = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG06");
        // A stored 0 for CAP03_PAG06 wins before CAP03_PAG07 is read. After that, CAP03_PAG07's
        // idea picks the page: for example 11 gives CAP03_PAG08, and any value other than 9, 11 or
        // 12 gives CAP03_PAG07 itself.
        if (levelVisited.GetIdea(0) == 0) {
            
            return new CAP03_PAG06();
        }

        levelVisited = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP03_PAG07");
        if (levelVisited.GetIdea(0) == 9)
        {
            return new CAP03_PAG10();
        }
        else if (levelVisited.GetIdea(0) == 11)
        {
            return new CAP03_PAG08();
        }
        else  if (levelVisited.GetIdea(0) == 12)
        {
            return new CAP03_PAG09();
        }


        return new CAP03_PAG07();
    }
}
