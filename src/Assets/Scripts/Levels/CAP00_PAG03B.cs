/*
 * Linking page between CAP00_PAG03 and CAP00_PAG04. Init stores it as the current level and sets
 * up the front and back pages. ButtonUpdate re-enables every button only while the player is
 * alive.
 */
using UnityEngine;

[System.Serializable]
public class CAP00_PAG03B : Level
{	
	public CAP00_PAG03B()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
		ConfigurePage(pagina, 76);
		ConfigurePage(paginaBack, 75);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead) {
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		}
	}

	public override Level GetPrevLevel ()
	{
		return new CAP00_PAG03();
	}

	public override Level GetNextLevel ()
	{
		return new CAP00_PAG04();
	}
}
