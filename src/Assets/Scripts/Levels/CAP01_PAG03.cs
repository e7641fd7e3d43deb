/*
 * Page reached with idea 3 on CAP01_PAG01. Here idea 2 on the first idea button is the only way
 * on, to CAP01_PAG05.
 */
using UnityEngine;
[System.Serializable]
public class CAP01_PAG03 : Level
{	
	public CAP01_PAG03()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 10);
		ConfigurePage(paginaBack, 21);
	}

	public override void ButtonUpdate()
	{
		Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	public override Level GetPrevLevel ()
	{
		return new CAP01_PAG01 ();
	}

	public override Level GetNextLevel ()
	{
		// Any idea other than 2 puts the message, this page and the key dead4 into dSys and
		// returns a DeathPage. Audio event 2 is sent only on the path that survives.
		if(Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea != 2)
		{
			Singleton<LevelManager>.Instance.dSys.deadMsg = "Kai cayó al rio ya que<color=#00ffffff> no pudo cruzar al otro lado del rio  </color>...";
			Singleton<LevelManager>.Instance.dSys.lastPage = this;
			Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead4";
			return new DeathPage ();
		}
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent (2);
		return new CAP01_PAG05 ();
	}
	/// <summary>
	/// Buttons are re-enabled here without checking isDead.
	/// </summary>
	public override void RefreshLevel()
	{
		Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}
}
