/*
 * Last page before chapter one. It stores itself as the current level, sets up both page sides and
 * enables buttons while the player is alive.
 */
using UnityEngine;
[System.Serializable]
public class CAP00_PAG04 : Level
{	
	public CAP00_PAG04()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 33);
		ConfigurePage(paginaBack, 34);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead) {
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		}
	}

	public override Level GetPrevLevel ()
	{
		return new CAP00_PAG03B ();
	}

	public override Level GetNextLevel ()
	{
		// Moving forward advances the border set once, before CAP01 is created; going back to
		// CAP00_PAG03B leaves the border unchanged.
		Singleton<LevelManager>.Instance.borderManager.NextBorder ();
		return new CAP01();
	}
}
