/*
 * Page where moving forward always ends in death and the way on is the zoom action.
 */
using UnityEngine;
[System.Serializable]
public class CAP02_PAG01 : Level
{	
	public CAP02_PAG01()
	{	
	}
   
	public override void Init(PageObject pagina, PageObject paginaBack)
	{
	    Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 36);
		ConfigurePage(paginaBack, 37);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	public override Level GetNextLevel ()
	{
			// Moving forward puts the death message, this page and the key dead6 into dSys, then
			// returns a DeathPage.
			Singleton<LevelManager>.Instance.dSys.deadMsg = "El puente era el unico camino posible para que Kai se acerque aun mas al castillo. Kai se pregunta <color=#00ffffff>que pudo haber pasado allí  </color>...";
			Singleton<LevelManager>.Instance.dSys.lastPage = this;
			Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead6";
			return new DeathPage ();
	}

	public override Level GetPrevLevel ()
	{
		return new CAP02_PAG002 ();
	}

	public override Level GetZoomLevel ()
	{
		// Zooming starts music 10 and moves to CAP02_PAG02, whose own zoom leads back here.
		Singleton<LevelManager>.Instance.musicPlayer.PlayMusic(10);
		return new CAP02_PAG02 ();
	}
}
