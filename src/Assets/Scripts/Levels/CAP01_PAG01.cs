/*
 * Branching page whose next page depends on the idea held by the first idea button on the current
 * paper's front page. Init starts ambience 6. ButtonUpdate enables all buttons without checking
 * isDead, and it resets the bookmark system.
 */
using UnityEngine;
[System.Serializable]
public class CAP01_PAG01 : Level
{	
	public CAP01_PAG01()
	{	
	}
	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 8);
		ConfigurePage(paginaBack, 19);
		Singleton<LevelManager>.Instance.musicPlayer.PlayAmbience (6);
	}

	public override void ButtonUpdate()
	{
		Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		Singleton<BookMarkSystem>.Instance.Reset();
	}
	public override Level GetPrevLevel ()
	{
		return new CAP01 ();
	}
	/// <summary>
	/// RefreshLevel only re-enables the buttons; nothing on this page gates the next button.
	/// </summary>
	public override void RefreshLevel()
	{
		Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}
	public override Level GetNextLevel ()
	{
		// Idea 2 leads to CAP01_PAG02 and idea 3 to CAP01_PAG03. Any other value, including 0,
		// puts the death message, this page as lastPage and the key dead2 into dSys, then returns
		// a DeathPage.
		if(Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea == 2)
		{
			return new CAP01_PAG02();
		}	
		else if(Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea == 3)
		{
			return new CAP01_PAG03();
		}	
		else
		{
			Singleton<LevelManager>.Instance.dSys.deadMsg = "A Kai no se le ocurrió <color=#00ffffff>ninguna forma de sortear el obstaculo  </color>en su camino ocasionado por un derrumbe..";
			Singleton<LevelManager>.Instance.dSys.lastPage = this;
			Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead2";
			return new DeathPage ();
		}	
	}
}
