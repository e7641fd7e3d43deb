/*
 * Page reached from CAP01_PAG02 with idea 3. Each time Init runs, it sends a custom analytics
 * event named "sapo" with a single zero entry, then stores the page as current and sets up both
 * sides. Moving forward returns to CAP01_PAG01.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
[System.Serializable]
public class CAP01_PAG04 : Level
{	
	public CAP01_PAG04()
	{	
	}

	public override void Init(PageObject pagina, PageObject paginaBack)
	{
		Dictionary<string, object> noTutorial = new Dictionary<string, object>();
		noTutorial.Add("sapo", 0);
		Analytics.CustomEvent("sapo", noTutorial);
		Singleton<PlayerDataManager>.Instance.data.currentLevel =this;
		ConfigurePage(pagina, 11);
		ConfigurePage(paginaBack, 22);
	}

	public override void ButtonUpdate()
	{
		if (!Singleton<LevelManager>.Instance.isDead)
			Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
	}

	public override Level GetPrevLevel ()
	{
		return new CAP01_PAG02 ();
	}

	public override Level GetNextLevel ()
	{
		return new CAP01_PAG01();
	}
}
