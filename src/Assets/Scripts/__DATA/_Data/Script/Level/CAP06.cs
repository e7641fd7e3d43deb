/*
 * Opening page of chapter six, using entries 298 and 299. Init sends a "level_start" analytics
 * event while maxChapter is below 6 and shows the bookmark once the cap06 flag is set. The first
 * ButtonUpdate with the flag unset opens the bookmark, sets the flag and chapter values, and
 * saves. Back is off and forward leads to CAP06_PAG01.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

[Serializable]
public class CAP06 : Level {

    public CAP06() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        // Once maxChapter has reached 6, later visits send no start event.
        if (Singleton<PlayerDataManager>.Instance.data.maxChapter < 6) {
            string eventName = "level_start";
            Dictionary<string, object> eventValues = new Dictionary<string, object>();
            eventValues.Add("level_index", 7);
            Analytics.CustomEvent(eventName, eventValues);
        }
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 298);
        ConfigurePage(paginaBack, 299);

        if (Singleton<PlayerDataManager>.Instance.data.cap06)
            Singleton<BookMarkSystem>.Instance.DisplayBookMark(pagina);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        Singleton<UIManager>.Instance.SetPrevButton(false);

        // Example: on a first visit with maxChapter 4, it becomes 6 before Save; a larger
        // maxChapter is kept unchanged. Saving after setting cap06 keeps this block from running
        // again on later visits.
        if(!Singleton<PlayerDataManager>.Instance.data.cap06)
        {
            Singleton<BookMarkSystem>.Instance.OpenBookmark();
            Singleton<PlayerDataManager>.Instance.data.cap06 = true;
            Singleton<PlayerDataManager>.Instance.data.currentChapter = 6;
            if (Singleton<PlayerDataManager>.Instance.data.maxChapter < Singleton<PlayerDataManager>.Instance.data.currentChapter)
                 Singleton<PlayerDataManager>.Instance.data.maxChapter = Singleton<PlayerDataManager>.Instance.data.currentChapter;
            Singleton<PlayerDataManager>.Instance.Save();
        }

    }

    public override Level GetNextLevel()
    {
        return new CAP06_PAG01();
    }

}
