/*
 * Middle page of the reversed sequence: going back leads on to CAP01_PAG10, and going forward
 * returns to CAP01_PAG08. It sets up both sides and enables buttons while the player is alive.
 */
using UnityEngine;
[System.Serializable]
public class CAP01_PAG09 : Level
{	
	public CAP01_PAG09()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 78);
		ConfigurePage(paginaBack, 77);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	public override Level GetPrevLevel ()
	{
		return new CAP01_PAG10 ();
	}

	public override Level GetNextLevel ()
	{
		return new CAP01_PAG08 ();
	}
}
