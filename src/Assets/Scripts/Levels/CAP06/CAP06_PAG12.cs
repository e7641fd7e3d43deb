/*
 * Level configured with 325 and 326 that copies the first idea saved for CAP06_PAG11 into the
 * single idea slot of a companion record named "CAP06_PAG12B". It uses the save's ideasCopiadas
 * list so that one idea is copied only once. ButtonUpdate and RefreshLevel keep Next off and allow
 * Prev only when CheckearSiEsCopia finds the slot's idea elsewhere or the slot is 0. GetPrevLevel
 * removes the copied idea from ideasCopiadas, so leaving backwards and coming back copies it
 * again.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CAP06_PAG12 : Level
{

    public override void Init(PageObject pagina, PageObject paginaBack)
    {

        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        // The first time, the companion record is created with one default idea button and no
        // switchable images, so the FindLevel("CAP06_PAG12B") calls below have an entry to work
        // on.
        if (Singleton<PlayerDataManager>.Instance.data.IsLevelVisited("CAP06_PAG12B") == false)
        {
            List<SerializableIdeaBtnData> data = new List<SerializableIdeaBtnData>();
            data.Add(new SerializableIdeaBtnData());
            Singleton<PlayerDataManager>.Instance.data.AddLevelVisited("CAP06_PAG12B", data, new List<SerializableSwitcheableImage>());
        }

        int pag11Idea = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG11").GetIdea(0);

        // Example: CAP06_PAG11 holds idea 7. On the first entry 7 is not in ideasCopiadas, so it
        // is added and the slot becomes 7. Entering again without going back finds 7 already
        // listed and sets the slot to 0.
        if (Singleton<PlayerDataManager>.Instance.data.ideasCopiadas.Exists(element => element == pag11Idea))
        {
            Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG12B").SetIdea(0, 0);
        }
        else
        {
            Singleton<PlayerDataManager>.Instance.data.ideasCopiadas.Add(pag11Idea);
            Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG12B").SetIdea(0, Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG11").GetIdea(0));
        }
      

        ConfigurePage(pagina, 325);
        ConfigurePage(paginaBack, 326);
    }

    /// <summary>
    /// Buttons are disabled while the player is alive and Next is always off. Prev is switched back
    /// on only by the condition below, and RefreshLevel repeats the same steps.
    /// </summary>
    public override void ButtonUpdate()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
        }
        Singleton<UIManager>.Instance.SetNextButton(false);
        if (CheckearSiEsCopia() || Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG12B").GetIdea(0) == 0)
        {
            Singleton<UIManager>.Instance.SetPrevButton(true);
        }

    }

    public override void RefreshLevel()
    {
        if (Singleton<LevelManager>.Instance.isDead == false)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
        }
        Singleton<UIManager>.Instance.SetNextButton(false);
        if (CheckearSiEsCopia() || Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG12B").GetIdea(0) == 0)
        {
            Singleton<UIManager>.Instance.SetPrevButton(true);
        }
    }

    /// <summary>
    /// Returns true when the slot's idea equals any idea in playerIdeas, any idea saved for a
    /// visited CAP06_PAG11, PAG08, PAG06, PAG13, PAG10 or PAG06bis, or the first idea of
    /// CAP06_PAG02, which is read without a visited check. Each match only sets the flag, so the
    /// order of the checks does not change the result. Because Init copies CAP06_PAG11's idea into
    /// the slot, the CAP06_PAG11 loop matches it whenever that level is marked visited.
    /// </summary>
    public bool CheckearSiEsCopia()
    {
        bool esCopia = false;
        int idea = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG12B").GetIdea(0);

        for (int i = 0; i < Singleton<PlayerDataManager>.Instance.data.playerIdeas.Count; i++)
        {
            if (idea == Singleton<PlayerDataManager>.Instance.data.playerIdeas[i])
                esCopia = true;
        }

        if (Singleton<PlayerDataManager>.Instance.data.IsLevelVisited("CAP06_PAG11"))
        {
            for (int i = 0; i < Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG11").GetIdeasCount(); i++)
            {
                if (idea == Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG11").GetIdea(i))
                    esCopia = true;
            }
        }

        if (Singleton<PlayerDataManager>.Instance.data.IsLevelVisited("CAP06_PAG08"))
        {
            for (int i = 0; i < Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG08").GetIdeasCount(); i++)
            {
                if (idea == Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG08").GetIdea(i))
                    esCopia = true;
            }
        }

        if (idea == Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG02").GetIdea(0))
            esCopia = true;

        if (Singleton<PlayerDataManager>.Instance.data.IsLevelVisited("CAP06_PAG06"))
        {
            for (int i = 0; i < Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG06").GetIdeasCount(); i++)
            {
                if (idea == Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG06").GetIdea(i))
                    esCopia = true;
            }
        }

        if (Singleton<PlayerDataManager>.Instance.data.IsLevelVisited("CAP06_PAG13"))
        {
            for (int i = 0; i < Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG13").GetIdeasCount(); i++)
            {
                if (idea == Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG13").GetIdea(i))
                    esCopia = true;
            }
        }

        if (Singleton<PlayerDataManager>.Instance.data.IsLevelVisited("CAP06_PAG10"))
        {
            for (int i = 0; i < Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG10").GetIdeasCount(); i++)
            {
                if (idea == Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG10").GetIdea(i))
                    esCopia = true;
            }
        }

        if (Singleton<PlayerDataManager>.Instance.data.IsLevelVisited("CAP06_PAG06bis"))
        {
            for (int i = 0; i < Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG06bis").GetIdeasCount(); i++)
            {
                if (idea == Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG06bis").GetIdea(i))
                    esCopia = true;
            }
        }

        return esCopia;
    }

    public override Level GetPrevLevel()
    {
        // Only a positive slot value is removed, so a 0 left by a repeated copy leaves the list
        // untouched.
        if (Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG12B").GetIdea(0) > 0)
        {
            Singleton<PlayerDataManager>.Instance.data.ideasCopiadas.Remove(Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP06_PAG12B").GetIdea(0));
        }
        return new CAP06_PAG11();
    }

}
