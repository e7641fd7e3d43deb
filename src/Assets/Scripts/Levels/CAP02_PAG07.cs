/*
 * Choice page where the first idea button on the current front page both gates the next button and
 * picks the next page. ButtonUpdate and RefreshLevel apply the same rule. RefreshLevel also
 * re-enables all buttons while the player is alive.
 */
using UnityEngine;

[System.Serializable]
public class CAP02_PAG07 : Level
{	
	public CAP02_PAG07()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 48);
		ConfigurePage(paginaBack, 49);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		// Idea 0 leaves the next button as it was and idea 5 enables it. Any other nonzero value,
		// such as 3, disables it.
		if(Singleton<BookManager>.Instance.book.papers [Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject> ().botonesIdea [0].currentIdea != 0){
			if(Singleton<BookManager>.Instance.book.papers [Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject> ().botonesIdea [0].currentIdea != 5)
				Singleton<UIManager>.Instance.SetNextButton (false);
			else
				Singleton<UIManager>.Instance.SetNextButton (true);
		}
	}
		
	public override void RefreshLevel()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		if(Singleton<BookManager>.Instance.book.papers [Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject> ().botonesIdea [0].currentIdea != 0){
			if(Singleton<BookManager>.Instance.book.papers [Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject> ().botonesIdea [0].currentIdea != 5)
				Singleton<UIManager>.Instance.SetNextButton (false);
			else
				Singleton<UIManager>.Instance.SetNextButton (true);
		}
	}

	public override Level GetPrevLevel ()
	{
		return new CAP02_PAG04 ();
	}

	public override Level GetNextLevel ()
	{
		// Idea 5 continues to CAP02_PAG09. Every other value, including 0, goes to CAP02_PAG08,
		// which ends in death.
		if(Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea == 5)
		{
			return new CAP02_PAG09 ();
		}	
		else
		{
			return new CAP02_PAG08 ();
		}	
	}
}
