/*
 * Page reached from CAP02_PAG07 without idea 5; moving forward from it always ends in death.
 */
using UnityEngine;

[System.Serializable]
public class CAP02_PAG08 : Level
{	
	public CAP02_PAG08()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 50);
		ConfigurePage(paginaBack, 51);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	public override Level GetPrevLevel ()
	{
		return new CAP02_PAG07 ();
	}

	public override Level GetNextLevel ()
	{
			// Moving forward records this page and the key dead8 in dSys and returns a DeathPage;
			// going back returns to CAP02_PAG07.
			Singleton<LevelManager>.Instance.dSys.lastPage = this;
			Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead8";
			return new DeathPage ();
	}
}
