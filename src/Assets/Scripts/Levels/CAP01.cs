/*
 * Opening page of chapter one, which also keeps the bookkeeping for the player's first visit to
 * that chapter. Init reports a level_start analytics event only while maxChapter is below 1, and
 * shows the bookmark only once the cap01 flag is set. On the first pass, ButtonUpdate sets that
 * flag, opens the bookmark, raises maxChapter to at least 1 and saves. Later visits therefore skip
 * both the event and the opening.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
[System.Serializable]
public class CAP01 : Level
{	
	public CAP01()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		// The dictionary is built on every call but is sent only when chapter one has never been
		// reached.
		Dictionary<string, object> noTutorial = new Dictionary<string, object>();
		if (Singleton<PlayerDataManager>.Instance.data.maxChapter < 1) {
			noTutorial.Add ("level_index",2);
			Analytics.CustomEvent ("level_start", noTutorial);
		}
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		Singleton<LevelManager>.Instance.musicPlayer.PlayMusic(17);
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent(1);
		ConfigurePage(pagina, 7);
		ConfigurePage(paginaBack, 95);
		if(Singleton<PlayerDataManager>.Instance.data.cap01)
		{
			Singleton<BookMarkSystem>.Instance.DisplayBookMark(pagina);
		}
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead) {
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
		}
		// Going back from a chapter opening is always blocked.
		Singleton<UIManager> .Instance.SetPrevButton(false);
		if(!Singleton<PlayerDataManager>.Instance.data.cap01)
		{
			Singleton<BookMarkSystem>.Instance.OpenBookmark();
			Singleton<PlayerDataManager>.Instance.data.cap01 = true;
			Singleton<PlayerDataManager>.Instance.data.currentChapter = 1;
			// With maxChapter 3 and currentChapter 1, this check fails and maxChapter stays 3.
			if (Singleton<PlayerDataManager>.Instance.data.maxChapter < Singleton<PlayerDataManager>.Instance.data.currentChapter) {
				Singleton<PlayerDataManager>.Instance.data.maxChapter = Singleton<PlayerDataManager>.Instance.data.currentChapter;
			}
			Singleton<PlayerDataManager>.Instance.Save();
		}
	}

	public override Level GetNextLevel ()
	{
		return new CAP01_PAG01();
	}
}
