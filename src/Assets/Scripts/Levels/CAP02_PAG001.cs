/*
 * First story page of chapter two. It sets up both sides, enables buttons while the player is
 * alive and resets the bookmark system on every ButtonUpdate. It links back to CAP02 and forward
 * to CAP02_PAG002.
 */
using UnityEngine;
[System.Serializable]
public class CAP02_PAG001 : Level
{	
	public CAP02_PAG001()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 80);
		ConfigurePage(paginaBack, 79);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		Singleton<BookMarkSystem>.Instance.Reset();
	}

	public override Level GetNextLevel ()
	{
		return new CAP02_PAG002 ();
	}
	public override Level GetPrevLevel ()
	{
		return new CAP02 ();
	}
}
