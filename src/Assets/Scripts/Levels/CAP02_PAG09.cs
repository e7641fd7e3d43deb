/*
 * Page reached with idea 5 on CAP02_PAG07. Init stops ambience 9 and sends audio event 1 before
 * setting up both sides, and moving forward leads to CAP02_PAG10.
 */
using UnityEngine;

[System.Serializable]
public class CAP02_PAG09 : Level
{	
	public CAP02_PAG09()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		Singleton<LevelManager>.Instance.musicPlayer.StopAmbience(9);
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent (1);
		ConfigurePage(pagina, 52);
		ConfigurePage(paginaBack, 53);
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
		return new CAP02_PAG10 ();
	}
}
