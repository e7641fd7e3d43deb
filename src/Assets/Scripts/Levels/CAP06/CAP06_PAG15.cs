/*
 * Level configured with 331 and 332, reached from CAP06_PAG14 when only the first button holds 16.
 * Next stays off, so going back to CAP06_PAG14 is the only page turn.
 */
using UnityEngine;

[System.Serializable]
public class CAP06_PAG15 : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 331);
        ConfigurePage(paginaBack, 332);
    }

    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        Singleton<UIManager>.Instance.SetNextButton(false);
    }

    public override Level GetPrevLevel()
    {
        return new CAP06_PAG14();
    }

}
