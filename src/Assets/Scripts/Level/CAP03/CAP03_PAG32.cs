/*
 * Page between CAP03_PAG31 and CAP03_PAG33 that sets no music event of its own, so the event 18
 * set on entering CAP03_PAG31, or on going back from CAP03_PAG33, is left as it is. ButtonUpdate
 * resets the bookmark system.
 */
using UnityEngine;
[System.Serializable]
public class CAP03_PAG32 : Level 
{
    public CAP03_PAG32()
    {        
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        this.ConfigurePage(pagina, 173);
        this.ConfigurePage(paginaBack, 172);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        return new CAP03_PAG33();
    }

    public override Level GetPrevLevel()
    {
        return new CAP03_PAG31();
    }
}
