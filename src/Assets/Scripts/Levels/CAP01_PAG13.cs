/*
 * Last page of chapter one. Moving forward sends audio event 4 and advances the border set before
 * creating CAP02; going back returns to CAP01_PAG07.
 */
using UnityEngine;

[System.Serializable]
public class CAP01_PAG13 : Level
{	
	public CAP01_PAG13()
	{	
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}
	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 166);
		ConfigurePage(paginaBack, 167);
	}

	public override Level GetPrevLevel ()
	{
		return new CAP01_PAG07 ();
	}

	public override Level GetNextLevel ()
	{
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent (4);
		Singleton<LevelManager>.Instance.borderManager.NextBorder ();
		return new CAP02 ();
	}
}
