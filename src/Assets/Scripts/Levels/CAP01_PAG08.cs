/*
 * First page of the sequence opened by the time action on CAP01_PAG06. Its next button is always
 * disabled, so the way on is GetPrevLevel to CAP01_PAG09.
 */
using UnityEngine;

[System.Serializable]
public class CAP01_PAG08 : Level
{	
	public CAP01_PAG08()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 25);
		ConfigurePage(paginaBack, 26);
	}

	/// <summary>
	/// RefreshLevel does nothing, so refreshes never re-enable the next button.
	/// </summary>
	public override void RefreshLevel()
	{
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		Singleton<UIManager>.Instance.SetNextButton(false);
	}

	public override Level GetPrevLevel ()
	{
		return new CAP01_PAG09 ();
	}

	/// <summary>
	/// The time action sends event 12 and returns to CAP01_PAG06.
	/// </summary>
	public override Level GetTimeLevel ()
	{
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent (12);
		return new CAP01_PAG06 ();
	}
}
