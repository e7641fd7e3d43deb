/*
 * Level filled from entries 5 and 17 whose forward step depends on a choice. The first idea button
 * on the current paper's front page decides between continuing and the death page.
 */
using UnityEngine;

[System.Serializable]
public class CAP00_PAG02 : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 5);
        ConfigurePage(paginaBack, 17);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead) Singleton<UIManager>.Instance.SetInteractableAllBtn(true);


    }

    public override Level GetPrevLevel()
    {
        return new CAP00_PAG01B();
    }

    public override Level GetNextLevel()
    {
        // Only idea 1 in that slot continues, setting music event 1 and returning CAP00_PAG03. Any
        // other value stores the death message, its localization key and this level in DeadSystem,
        // then returns DeathPage. DeathPage's Init and GetPrevLevel read those stored values.
        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea == 1)
        {
            Singleton<LevelManager>.Instance.musicPlayer.SetEvent(1);
            return new CAP00_PAG03();

        }
        else
        {

            Singleton<LevelManager>.Instance.dSys.deadMsg = "Kai no le dio importancia al cofre que encontró y siguió su camino. Si hubiera <color=#00ffffff>agarrado el cofre </color> no se hubiera perdido una aventura inolvidable ...";
            Singleton<LevelManager>.Instance.dSys.lastPage = this;


            Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead1";
            return new DeathPage();
        }

    }


}
