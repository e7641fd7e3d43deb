/*
 * Opening page of chapter 4. Init logs a level_start analytics event while the saved maxChapter is
 * below 4, plays music 20 with event 21, and shows the bookmark once the cap04 flag is set. The
 * first ButtonUpdate with cap04 unset opens the bookmark, marks the chapter reached, raises
 * maxChapter and saves, so later visits use the display branch in Init instead. Back is disabled
 * here.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

[System.Serializable]
public class CAP04 : Level
{
	public CAP04()
	{
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		if( Singleton<PlayerDataManager>.Instance.data.maxChapter < 4 ) {
			Analytics.CustomEvent("level_start", new Dictionary<string, object>() {
				{ "level_index", 5 }
			});
		}

		Singleton<PlayerDataManager> .Instance.data.currentLevel = this;
		this.ConfigurePage(pagina, 176);
		Singleton<LevelManager> .Instance.musicPlayer.PlayMusic(20);
		Singleton<LevelManager>.Instance.musicPlayer.SetEvent(21);
		this.ConfigurePage(paginaBack, 177);
		if (Singleton<PlayerDataManager>.Instance.data.cap04)
			Singleton<BookMarkSystem>.Instance.DisplayBookMark(pagina);
	}

	public override void ButtonUpdate()
	{
		if( Singleton<LevelManager> .Instance.isDead == false) {
			Singleton<UIManager> .Instance.SetInteractableAllBtn(true);
		}

		Singleton<UIManager>.Instance.SetPrevButton(false);
		if (!Singleton<PlayerDataManager>.Instance.data.cap04)
		{
			Singleton<BookMarkSystem>.Instance.OpenBookmark();
			Singleton<PlayerDataManager>.Instance.data.cap04 = true;
			Singleton<PlayerDataManager>.Instance.data.currentChapter = 4;
			// This only ever raises maxChapter: with 3 it becomes 4, and with 6 it stays 6. Save
			// follows so the flag and chapter values are written together.
			if (Singleton<PlayerDataManager>.Instance.data.maxChapter < Singleton<PlayerDataManager>.Instance.data.currentChapter)
				Singleton<PlayerDataManager>.Instance.data.maxChapter = Singleton<PlayerDataManager>.Instance.data.currentChapter;
			Singleton<PlayerDataManager>.Instance.Save();
		}
	}

	public override Level GetNextLevel() 
	{
		return new CAP04_PAG001();
	}
}
