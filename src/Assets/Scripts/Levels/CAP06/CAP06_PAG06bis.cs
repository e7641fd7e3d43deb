/*
 * Level configured with 313 for the front and 314 for the back. It only lets the player go on once
 * the first idea button on the current front page holds idea 9. Init also sets music event 2 and
 * records this level as the save's currentLevel. Going back sets event 1 and returns CAP06_PAG06.
 */
using UnityEngine;

[System.Serializable]
public class CAP06_PAG06bis : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(2);
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 313);
        ConfigurePage(paginaBack, 314);
    }

    /// <summary>
    /// RefreshLevel and ButtonUpdate apply the same rule. Buttons are enabled unless the player is
    /// dead, and Next is enabled only for idea 9, so any other value, 0 included, keeps it off.
    /// </summary>
    public override void RefreshLevel()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }

        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;

        if (idea != 9)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }

    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }

        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;

        if (idea != 9)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    public override Level GetNextLevel()
    {
        return new CAP06_PAG07();
    }

    public override Level GetPrevLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(1);
        return new CAP06_PAG06();
    }

}
