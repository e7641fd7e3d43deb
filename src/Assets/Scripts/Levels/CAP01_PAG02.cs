/*
 * Page that gates the next button on the first idea button of the current front page, and ends in
 * death unless idea 3 was picked. ButtonUpdate and RefreshLevel run the same check, so the next
 * button keeps up when the idea changes.
 */
using UnityEngine;
[System.Serializable]
public class CAP01_PAG02 : Level
{	
	public CAP01_PAG02()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 9);
		ConfigurePage(paginaBack, 20);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead) {
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		}
		int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
		// Next is enabled for idea 0 or 3 and disabled for any other value; for example, idea 2
		// disables it.
		if(idea != 3 && idea != 0)
		{
			Singleton<UIManager>.Instance.SetNextButton(false);	
		}
		else
		{
			Singleton<UIManager>.Instance.SetNextButton(true);
		}
	}
	public override void RefreshLevel()
	{
		int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
		if(idea != 3 && idea != 0)
		{
			Singleton<UIManager>.Instance.SetNextButton(false);	
		}
		else
		{
			Singleton<UIManager>.Instance.SetNextButton(true);
		}
	}
	public override Level GetPrevLevel ()
	{
		return new CAP01_PAG01 ();
	}

	public override Level GetNextLevel ()
	{
		// Idea 3 continues to CAP01_PAG04. Every other value, including 0, which still leaves next
		// enabled, sets the death message, lastPage and the key dead3, then returns a DeathPage.
		if(Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea != 3)
		{
			Singleton<LevelManager>.Instance.dSys.deadMsg = "Kai fue aplastado por el derrumbe. Quizás <color=#00ffffff> podría haberse salvado de alguna manera </color>...";
			Singleton<LevelManager>.Instance.dSys.lastPage = this;
			Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead3";
			return new DeathPage ();
		}
		else
		{
			return new CAP01_PAG04 ();
		}
	}
}
