/*
 * Linking page between CAP02_PAG001 and CAP02_PAG01. It stores itself as the current level, sets
 * up both page sides and enables buttons only while the player is alive.
 */
using UnityEngine;

[System.Serializable]
public class CAP02_PAG002 : Level
{	
	public CAP02_PAG002()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 82);
		ConfigurePage(paginaBack, 81);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	public override Level GetPrevLevel ()
	{
		return new CAP02_PAG001 ();
	}
	public override Level GetNextLevel ()
	{
		return new CAP02_PAG01 ();
	}
}
