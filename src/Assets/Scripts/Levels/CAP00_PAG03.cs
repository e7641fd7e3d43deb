/*
 * Story page that stores itself as the player's current level, sets up both sides of the page, and
 * re-enables every button unless LevelManager reports the player dead. It links back to
 * CAP00_PAG02 and forward to CAP00_PAG03B.
 */
using UnityEngine;

[System.Serializable]
public class CAP00_PAG03 : Level
{	
	public CAP00_PAG03()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
		ConfigurePage(pagina, 6);
		ConfigurePage(paginaBack, 18);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead) {
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		}
	}

	public override Level GetPrevLevel ()
	{
		// Audio event 15 is sent only when moving backward, before the previous page is created.
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent (15);
		return new CAP00_PAG02 ();
	}

	public override Level GetNextLevel ()
	{
		return new CAP00_PAG03B();
	}
}
