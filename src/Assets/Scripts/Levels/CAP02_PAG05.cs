/*
 * Page reached when image 0 of CAP02_PAG02 is not set. It links back to CAP02_PAG02 and forward to
 * CAP02_PAG06, which ends in death.
 */
using UnityEngine;

[System.Serializable]
public class CAP02_PAG05 : Level
{	
	public CAP02_PAG05()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 44);
		ConfigurePage(paginaBack, 45);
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
		return new CAP02_PAG06 ();
	}
}
