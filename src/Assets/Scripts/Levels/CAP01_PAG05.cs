/*
 * Page after the river crossing; the saved cap1Puente flag picks its next page.
 */
using UnityEngine;

[System.Serializable]
public class CAP01_PAG05 : Level
{	
	public CAP01_PAG05()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 12);
		ConfigurePage(paginaBack, 23);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	public override Level GetNextLevel ()
	{
		// CAP01_PAG07.Init sets cap1Puente, so once that page has been shown, moving forward
		// always goes to CAP01_PAG07. Before that, it goes to CAP01_PAG06.
		if(Singleton<PlayerDataManager>.Instance.data.cap1Puente)
		{
			return new CAP01_PAG07 ();
		}
		else
		{
			return new CAP01_PAG06 ();
		}
	}

	public override Level GetPrevLevel ()
	{
		return new CAP01_PAG03 ();
	}
}
