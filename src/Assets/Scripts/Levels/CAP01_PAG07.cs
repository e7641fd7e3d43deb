/*
 * Page after the crossing that marks cap1Puente, so that CAP01_PAG05 sends later forward moves
 * straight here.
 */
using UnityEngine;

[System.Serializable]
public class CAP01_PAG07 : Level
{	
	public CAP01_PAG07()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 14);
		ConfigurePage(paginaBack, 24);
		// The flag is set in Init on every visit; it is written to data but not saved here.
		Singleton<PlayerDataManager>.Instance.data.cap1Puente=true;
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent(3);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	/// <summary>
	/// The time action sends event 5 and goes to CAP01_PAG12, while moving forward continues to
	/// CAP01_PAG13.
	/// </summary>
	public override Level GetTimeLevel()
	{
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent(5);
		return new CAP01_PAG12();
	}

	public override Level GetNextLevel ()
	{
		return new CAP01_PAG13();
	}

	public override Level GetPrevLevel ()
	{
		return new CAP01_PAG05();
	}
}
