/*
 * End of the reversed sequence, where two idea buttons on the current front page set both the next
 * button's state and the page that follows. ButtonUpdate and RefreshLevel share the same check.
 */
using UnityEngine;

[System.Serializable]
public class CAP01_PAG11 : Level
{	
	public CAP01_PAG11()
	{	
	}
	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 29);
		ConfigurePage(paginaBack, 30);
	}

	public override void ButtonUpdate()
	{
		// Next is enabled when either button 1 or button 0 holds idea 4. For example, button 0 at
		// 4 with button 1 at 2 enables it.
		if (Singleton<BookManager>.Instance.book.papers [Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject> ().botonesIdea [1].currentIdea != 4) {
			if (Singleton<BookManager>.Instance.book.papers [Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject> ().botonesIdea [0].currentIdea != 4) {
				Singleton<UIManager>.Instance.SetNextButton (false);
			} else {
				Singleton<UIManager>.Instance.SetNextButton (true);

			}
		} else {
			Singleton<UIManager>.Instance.SetNextButton (true);
		}
	}
	public override void RefreshLevel()
	{
		if (Singleton<BookManager>.Instance.book.papers [Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject> ().botonesIdea [1].currentIdea != 4) {
			if (Singleton<BookManager>.Instance.book.papers [Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject> ().botonesIdea [0].currentIdea != 4) {
				Singleton<UIManager>.Instance.SetNextButton (false);
			} else {
				Singleton<UIManager>.Instance.SetNextButton (true);

			}
		} else {
			Singleton<UIManager>.Instance.SetNextButton (true);
		}
	}

	public override Level GetNextLevel ()
	{
		// Only button 1 picks the target: idea 4 leads to CAP01_PAG10 and anything else to
		// CAP01_PAG12. The example above therefore goes to CAP01_PAG12.
		if(Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[1].currentIdea == 4)
		{
			return new CAP01_PAG10 ();
		}	
		else
		{
			return new CAP01_PAG12 ();
		}	
	}
}
