/*
 * Page where moving forward is a dead end and the time action opens a separate sequence. Init
 * sends audio event 2 and stops ambience 7.
 */
using UnityEngine;

[System.Serializable]
public class CAP01_PAG06 : Level
{	
	public CAP01_PAG06()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 13);
		ConfigurePage(paginaBack, 24);
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent (2);
		Singleton<LevelManager>.Instance.musicPlayer.StopAmbience(7);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	/// <summary>
	/// The time action sends event 5 and moves to CAP01_PAG08. From there, going back runs through
	/// CAP01_PAG09, CAP01_PAG10 and CAP01_PAG11.
	/// </summary>
	public override Level GetTimeLevel()
	{
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent(5);
		return new CAP01_PAG08();
	}

	public override Level GetNextLevel ()
	{
		// Moving forward always ends in a DeathPage with the key dead5, with this page stored as
		// lastPage.
		Singleton<LevelManager>.Instance.dSys.deadMsg = "El puente era el unico camino posible para que Kai se acerque aun mas al castillo. Kai se pregunta <color=#00ffffff>que pudo haber pasado allí  </color>...";
		Singleton<LevelManager>.Instance.dSys.lastPage = this;
		Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead5";
		return new DeathPage ();
	}
	public override Level GetPrevLevel ()
	{
		// Ambience 6 restarts when returning to CAP01_PAG05.
		Singleton<LevelManager>.Instance.musicPlayer.PlayAmbience(6);
		return new CAP01_PAG05 ();
	}
}
