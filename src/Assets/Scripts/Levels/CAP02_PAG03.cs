/*
 * Branch page reached when image 0 of CAP02_PAG02 is set. It links back to CAP02_PAG02 and forward
 * to CAP02_PAG04, sets up both sides and enables buttons while the player is alive.
 */
using UnityEngine;
[System.Serializable]
public class CAP02_PAG03 : Level
{	
	public CAP02_PAG03()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 40);
		ConfigurePage(paginaBack, 41);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	public override Level GetPrevLevel ()
	{
		return new CAP02_PAG02 ();
	}

	public override Level GetNextLevel ()
	{
		return new CAP02_PAG04 ();
	}
}
