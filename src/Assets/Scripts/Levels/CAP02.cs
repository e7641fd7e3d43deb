/*
 * Opening page of chapter two, following the same first-visit pattern as CAP01 with the cap02 flag
 * and chapter number 2. Init reports level_start while maxChapter is below 2, and shows the
 * bookmark only once the flag is set. ButtonUpdate blocks going back. On the first pass it also
 * opens the bookmark, sets the flag, raises maxChapter and saves.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
[System.Serializable]
public class CAP02 : Level
{	
	public CAP02()
	{	
	}
	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Dictionary<string, object> noTutorial = new Dictionary<string, object>();
		if (Singleton<PlayerDataManager>.Instance.data.maxChapter < 2) {
			noTutorial.Add ("level_index",3);
			Analytics.CustomEvent ("level_start", noTutorial);
		}
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 35);
		ConfigurePage(paginaBack, 94);
		if(Singleton<PlayerDataManager>.Instance.data.cap02)
		{
			Singleton<BookMarkSystem>.Instance.DisplayBookMark(pagina);
		}
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead) {
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		}
		Singleton<UIManager> .Instance.SetPrevButton(false);
		if (!Singleton<PlayerDataManager>.Instance.data.cap02) {
			Singleton<BookMarkSystem>.Instance.OpenBookmark ();
			Singleton<PlayerDataManager>.Instance.data.cap02 = true;
			Singleton<PlayerDataManager>.Instance.data.currentChapter = 2;
			// A player whose maxChapter is already 2 or higher keeps that value; only a lower
			// value is raised to 2.
			if (Singleton<PlayerDataManager>.Instance.data.maxChapter < Singleton<PlayerDataManager>.Instance.data.currentChapter) {
				Singleton<PlayerDataManager>.Instance.data.maxChapter = Singleton<PlayerDataManager>.Instance.data.currentChapter;
			}
			Singleton<PlayerDataManager>.Instance.Save ();
		}		
	}

	public override Level GetNextLevel ()
	{
		return new CAP02_PAG001 ();
	}
}
