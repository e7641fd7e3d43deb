/*
 * Zoomed page whose next page depends on the saved image state of this level. Going back is
 * blocked, and the zoom action returns to CAP02_PAG01.
 */
using UnityEngine;
[System.Serializable]
public class CAP02_PAG02 : Level
{	
	public CAP02_PAG02()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 38);
		ConfigurePage(paginaBack, 39);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		Singleton<UIManager> .Instance.SetPrevButton(false);
	}

	public override Level GetNextLevel ()
	{
		// Saved level data is looked up by the name CAP02_PAG02. If image 0's state is true, the
		// next page is CAP02_PAG03; otherwise it is CAP02_PAG05.
		if(Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP02_PAG02").GetStateImage(0))
			return new CAP02_PAG03 ();
		else
			return new CAP02_PAG05 ();
	}

	public override Level GetZoomLevel ()
	{
		return new CAP02_PAG01 ();
	}
}
