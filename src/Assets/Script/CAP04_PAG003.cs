/*
 * Runs a chain of story pages for chapter four and the start of chapter five, each a Level
 * subclass driven through the same hooks. Init records the page as the player's current level,
 * binds the front and back PageObjects to numeric page ids through ConfigurePage and often sets
 * music. ButtonUpdate and RefreshLevel decide which navigation buttons can be used, and
 * GetNextLevel and GetPrevLevel return a fresh instance of the page to show, sometimes changing
 * shared state first. Branching reads the idea selected on the current paper's first idea button,
 * the sword flag tieneEspada, and caminoKai, the list of forest turns kept in PlayerDataManager
 * data. LevelManager.dSys.lastPage carries a return target between pages that share a destination,
 * and metrics counters gather forest statistics that PAG022 sends before chapter five begins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Analytics;

/// <summary>
/// Entry page of the section. Init switches the music to night and GetPrevLevel puts it back to
/// day. GetNextLevel stores this page in lastPage so that PAG004's back button returns here.
/// </summary>
[Serializable]
public class CAP04_PAG003 : Level
{
    public CAP04_PAG003()
    {
    }
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 182);
        ConfigurePage(paginaBack, 183);
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.Noche);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        // PAG004 has no fixed predecessor, because its GetPrevLevel returns lastPage. This
        // assignment must therefore happen before the transition. PAG012 overwrites it with itself
        // when it leads back to PAG004.
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        return new CAP04_PAG004();
    }

    public override Level GetPrevLevel()
    {
        // Reverses the night event that Init selected before stepping back.
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.Dia);
        return new CAP04_PAG002bis();
    }
}

/// <summary>
/// Choice page before the forest. The idea chosen on the front of the current paper picks the
/// route: 14 goes through PAG005 and any other value goes straight to PAG006. The page art depends
/// on whether the sword is held.
/// </summary>
[Serializable]
public class CAP04_PAG004 : Level
{
    public CAP04_PAG004()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        // tieneEspada is set by PAG015's GetNextLevel and cleared by PAG015's GetPrevLevel or
        // PAG019's GetNextLevel. While it is set, ids 232/233 replace the default 184/185.
        if (Singleton<PlayerDataManager>.Instance.data.tieneEspada)
        {
            ConfigurePage(pagina, 232);
            ConfigurePage(paginaBack, 233);
        }
        else
        {
            ConfigurePage(pagina, 184);
            ConfigurePage(paginaBack, 185);
        }
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        // More than four entries means a forest run already ended, because PAG007 exits on the
        // fifth turn. Clearing the list here lets the next visit to PAG007 start from an empty
        // path. For example, arriving from PAG012 with [true,false,true,true,false] leaves an
        // empty list.
        if (Singleton<PlayerDataManager>.Instance.data.caminoKai.Count> 4)
        {
            Singleton<PlayerDataManager>.Instance.data.caminoKai.Clear();
        }

        // The idea index is read from the first idea button of the front PageObject on the book's
        // current paper. Ideas 14 and 0 both enable the next button; every other idea disables it.
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (idea == 14 || idea == 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
    }

    /// <summary>
    /// Repeats the ButtonUpdate test so the next button follows the idea whenever the level is
    /// refreshed. Unlike ButtonUpdate, it doesn't re-enable the other buttons or clear caminoKai.
    /// </summary>
    public override void RefreshLevel()
    {
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (idea == 14 || idea == 0)
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
    }
    /// <summary>
    /// Reads the live idea again rather than a stored value. 14 goes to PAG005, and anything else,
    /// including 0, goes to PAG006. PAG006, PAG007 and PAG012 later read the same choice back from
    /// the visited-level record instead.
    /// </summary>
    public override Level GetNextLevel()
    {
        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea == 14)
        {
            return new CAP04_PAG005();
        }
        else
        {
            return new CAP04_PAG006();
        }
    }

    public override Level GetPrevLevel()
    {
        // Returns the stored instance rather than creating a new one. On the forward routes in
        // this file it is PAG003 or PAG012, each of which writes itself into lastPage before
        // advancing here.
        return Singleton<LevelManager>.Instance.dSys.lastPage;
    }
}

/// <summary>
/// Detour taken when idea 14 was chosen on PAG004. It rejoins the main route at PAG006, and its
/// back step returns to PAG004.
/// </summary>
[Serializable]
public class CAP04_PAG005 : Level
{
    public CAP04_PAG005()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 186);
        ConfigurePage(paginaBack, 187);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG006();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG004();
    }
}

/// <summary>
/// Forest gate. It counts entries into the forest and, on the way back, picks PAG005 or PAG004 from
/// the idea recorded for PAG004.
/// </summary>
[Serializable]
public class CAP04_PAG006 : Level
{
    public CAP04_PAG006()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 188);
        ConfigurePage(paginaBack, 189);
        // The sword ids are configured after the default 188/189, so they are applied last
        // whenever tieneEspada is set.
        if (Singleton<PlayerDataManager>.Instance.data.tieneEspada)
        {
            ConfigurePage(pagina, 227);
            ConfigurePage(paginaBack, 228);
        }
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        // A path with more than four entries comes from a finished run, so it is cleared and
        // PAG007 starts again at step zero. Back is disabled after all buttons were enabled just
        // above, so it stays off for this visit.
        if (Singleton<PlayerDataManager>.Instance.data.caminoKai.Count > 4)
        {
            Singleton<UIManager>.Instance.SetPrevButton(false);
            Singleton<PlayerDataManager>.Instance.data.caminoKai.Clear();
        }
    }

    public override Level GetNextLevel()
    {
        // Incremented each time this page advances into the forest. The total goes out with
        // SendWoodsData when PAG022 advances.
        Singleton<LevelManager>.Instance.metrics.entradaBosque += 1;
        return new CAP04_PAG007();
    }

    public override Level GetPrevLevel()
    {
        // Looks up the visit record stored under the key "CAP04_PAG04" and reads idea slot 0. A
        // value of 14 matches the PAG004 choice that leads through PAG005, so back returns there;
        // any other value returns to PAG004.
        LevelVisited pag4 = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP04_PAG04");
        if (pag4.GetIdea(0) == 14)
        {
            return new CAP04_PAG005();
        }
        else
        {
            return new CAP04_PAG004();
        }

    }

}


/// <summary>
/// Repeating forest page. Each turn appends to caminoKai (true for next, false for previous) and
/// returns another PAG007 until the fifth turn, when the whole path is compared with caminoBosque
/// and caminoEstatua to choose the exit. The art and the marker shown through bosque depend on the
/// step count and on how far the path agrees with caminoEstatua.
/// </summary>
[Serializable]
public class CAP04_PAG007 : Level
{
    public CAP04_PAG007()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        // tocado stays true only if every turn taken so far equals the turn at the same index of
        // caminoEstatua. With an empty path the loop doesn't run and it stays true. Example:
        // caminoKai [true,false] against caminoEstatua [true,false,true,...] leaves it true, while
        // [true,true] sets it false at i = 1. caminoEstatua must be at least as long as the path.
        bool tocado = true;
        for (int i = 0; i < Singleton<PlayerDataManager>.Instance.data.caminoKai.Count; i++)
        {
            if (Singleton<PlayerDataManager>.Instance.data.caminoKai[i] != Singleton<PlayerDataManager>.Instance.data.caminoEstatua[i])
            {
                tocado = false;
            }
        }
        // With the sword, the florecido sprite set replaces the forest art and music event 23 is
        // set. No marker is activated in this branch.
        if (Singleton<PlayerDataManager>.Instance.data.tieneEspada)
        {
            Singleton<LevelManager>.Instance.musicPlayer.SetEvent(23);
            ConfigurePage(pagina, 192);
            ConfigurePage(paginaBack, 193);
            // Sprites are picked by step count. After two turns Count is 2, so ladoB[2] goes on
            // the front and ladoA[2] on the back. Both tables need an entry for every count this
            // page is shown with.
            pagina.viñetas[1].sprite = Singleton<LevelManager>.Instance.bosque.db.florecido.ladoB[Singleton<PlayerDataManager>.Instance.data.caminoKai.Count];
            paginaBack.viñetas[1].sprite =
                Singleton<LevelManager>.Instance.bosque.db.florecido.ladoA[Singleton<PlayerDataManager>.Instance.data.caminoKai.Count];
        }
        else
        {
            Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.Dia);
            ConfigurePage(pagina, 190);
            ConfigurePage(paginaBack, 191);
            
            LevelVisited pag4 = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP04_PAG04");
            // If the recorded PAG004 idea is 14, the first panel's sprite is swapped for
            // bosque.pista.
            if (pag4.GetIdea(0) == 14)
            {
                pagina.viñetas[0].sprite = Singleton<LevelManager>.Instance.bosque.pista;
            }
            pagina.viñetas[1].sprite = Singleton<LevelManager>.Instance.bosque.db.bosque.ladoB[Singleton<PlayerDataManager>.Instance.data.caminoKai.Count];
            paginaBack.viñetas[1].sprite =
                Singleton<LevelManager>.Instance.bosque.db.bosque.ladoA[Singleton<PlayerDataManager>.Instance.data.caminoKai.Count];
            // While the path still matches, the next entry of caminoEstatua picks where the marker
            // goes: true anchors bosque.Activar to the front page's RectTransform, false to the
            // back page's. Example: with path [true,false] and caminoEstatua[2] true, step 2 is
            // activated on the front page.
            if (tocado)
            {
                if (Singleton<PlayerDataManager>.Instance.data.caminoEstatua[Singleton<PlayerDataManager>.Instance.data.caminoKai.Count])
                {
                    Singleton<LevelManager>.Instance.bosque.Activar(Singleton<PlayerDataManager>.Instance.data.caminoKai.Count,
                        pagina.GetComponent<RectTransform>());
                }
                else
                {
                    Singleton<LevelManager>.Instance.bosque.Activar(Singleton<PlayerDataManager>.Instance.data.caminoKai.Count,
                        paginaBack.GetComponent<RectTransform>());
                }
            }
        }
        
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        Singleton<BookMarkSystem>.Instance.Reset();
        // Recomputes the same match as Init. Once the path has diverged it calls
        // bosque.Desactivar, so a marker activated on an earlier, still-matching step is switched
        // off.
        bool tocado = true;
        for (int i = 0; i < Singleton<PlayerDataManager>.Instance.data.caminoKai.Count; i++)
        {
            if (Singleton<PlayerDataManager>.Instance.data.caminoKai[i] != Singleton<PlayerDataManager>.Instance.data.caminoEstatua[i])
            {
                tocado = false;
            }
        }
        if (!tocado)
        {
            Singleton<LevelManager>.Instance.bosque.Desactivar();
        }
    }

    /// <summary>
    /// Next turn. The true is appended before the count test, so the first four calls (Count 1 to
    /// 4) return a new PAG007 and the fifth (Count 5) ends the walk. SequenceEqual compares length
    /// and order, so only a five-entry caminoBosque or caminoEstatua can match.
    /// </summary>
    public override Level GetNextLevel()
    {
        Singleton<PlayerDataManager>.Instance.data.caminoKai.Add(true);
        if (Singleton<PlayerDataManager>.Instance.data.caminoKai.Count > 4)
        {
            if (Singleton<PlayerDataManager>.Instance.data.caminoKai.SequenceEqual(Singleton<PlayerDataManager>.Instance.data.caminoBosque))
            {
                if (Singleton<PlayerDataManager>.Instance.data.tieneEspada)
                {
                    return new CAP04_PAG020();
                }
                else
                {
                    Singleton<LevelManager>.Instance.metrics.salidaBosque += 1;
                    return new CAP04_PAG008();
                }

            }
            else
            {
                // Any other path goes to PAG018 with the sword. Without it, a match with
                // caminoEstatua counts damaDePiedra and goes to PAG013. Everything else stores
                // this page in lastPage and goes to PAG012, so PAG012's GetPrevLevel returns this
                // page.
                if (Singleton<PlayerDataManager>.Instance.data.tieneEspada)
                {
                    return new CAP04_PAG018();
                }
                else
                {
                    if (Singleton<PlayerDataManager>.Instance.data.caminoKai.SequenceEqual(
                        Singleton<PlayerDataManager>.Instance.data.caminoEstatua))
                    {
                        Singleton<LevelManager>.Instance.metrics.damaDePiedra++;
                        return new CAP04_PAG013();
                    }
                    Singleton<LevelManager>.Instance.dSys.lastPage = this;
                    return new CAP04_PAG012();
                }

            }

            
        }
        else
        {
            return new CAP04_PAG007();
        }

    }

    /// <summary>
    /// Previous turn. The decision tree is identical to GetNextLevel except that false is appended,
    /// so the previous button is also a forward step through the forest. Example from an empty
    /// path: next, prev, next, next gives [true,false,true,true] and stays here; one more turn of
    /// either kind reaches Count 5 and exits.
    /// </summary>
    public override Level GetPrevLevel()
    {
        Singleton<PlayerDataManager>.Instance.data.caminoKai.Add(false);
        if (Singleton<PlayerDataManager>.Instance.data.caminoKai.Count > 4)
        {
            if (Singleton<PlayerDataManager>.Instance.data.caminoKai.SequenceEqual(Singleton<PlayerDataManager>.Instance.data.caminoBosque))
            {
                if (Singleton<PlayerDataManager>.Instance.data.tieneEspada)
                {
                    return new CAP04_PAG020();
                }
                Singleton<LevelManager>.Instance.metrics.salidaBosque += 1;
                return new CAP04_PAG008();
            }
            else
            {
                if (Singleton<PlayerDataManager>.Instance.data.tieneEspada)
                {
                    return new CAP04_PAG018();
                }
                else
                {
                    if (Singleton<PlayerDataManager>.Instance.data.caminoKai.SequenceEqual(
                        Singleton<PlayerDataManager>.Instance.data.caminoEstatua))
                    {
                        Singleton<LevelManager>.Instance.metrics.damaDePiedra++;
                        return new CAP04_PAG013();
                    }
                    Singleton<LevelManager>.Instance.dSys.lastPage = this;
                    return new CAP04_PAG012();
                }

            }
        }
        else
        {
            return new CAP04_PAG007();
        }
    }
}

/// <summary>
/// Exit page for a path matching caminoBosque without the sword. It sets night music on Init and
/// leads on to PAG008B.
/// </summary>
[Serializable]
public class CAP04_PAG008 : Level
{
    public CAP04_PAG008()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.Noche);
        ConfigurePage(pagina, 194);
        ConfigurePage(paginaBack, 195);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }

    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG008B();
    }

    public override Level GetPrevLevel()
    {
        // Drops the fifth turn so PAG007 is shown with four entries again and the next turn
        // re-decides the exit. RemoveAt(4) needs at least five entries, which PAG007 guarantees
        // before sending the player here.
        Singleton<PlayerDataManager>.Instance.data.caminoKai.RemoveAt(4);
        return new CAP04_PAG007();
    }
}

/// <summary>
/// Init layers the music in order: the SilencioPres event, then Tension1, then the SilenciantsRun
/// event. GetPrevLevel undoes this by playing music 20, restoring the night event and stopping
/// Tension1 before returning to PAG008.
/// </summary>
[Serializable]
public class CAP04_PAG008B : Level
{
    public CAP04_PAG008B()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.SilencioPres);
        Singleton<LevelManager>.Instance.musicPlayer.PlayMusic((int)Music.Tension1);
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.SilenciantsRun);
        ConfigurePage(pagina, 229);
        ConfigurePage(paginaBack, 230);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }

    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG009();
    }

    public override Level GetPrevLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.PlayMusic(20);
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.Noche);
        Singleton<LevelManager>.Instance.musicPlayer.StopThisMusic((int)Music.Tension1);
        return new CAP04_PAG008();
    }
}

/// <summary>
/// Second choice page. Idea 15 goes to PAG010 and any other idea to PAG011. The buttons stay
/// enabled only while the idea is 15 or 0.
/// </summary>
[Serializable]
public class CAP04_PAG009 : Level
{
    public CAP04_PAG009()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 196);
        ConfigurePage(paginaBack, 197);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }

        // For 15 or 0 nothing changes, so the buttons enabled just above stay usable. Any other
        // idea disables all of them and overrides that call.
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (idea == 15 || idea == 0)
        {

        }
        else
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
        }
    }

    /// <summary>
    /// Applies the same rule as ButtonUpdate on refresh. Enabling first and then possibly disabling
    /// ties the final state to the current idea.
    /// </summary>
    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (idea == 15 || idea == 0)
        {
         
        }
        else
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
        }

    }

    public override Level GetNextLevel()
    {
        // Idea 0 and any other value except 15 both fall through to PAG011.
        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea == 15)
        {
            return new CAP04_PAG010();
        }
        else
        {
            return new CAP04_PAG011();
        }
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG008B();
    }
}

/// <summary>
/// Branch for idea 15. GetNextLevel records this page in lastPage so PAG012's back step returns
/// here.
/// </summary>
[Serializable]
public class CAP04_PAG010 : Level
{
    public CAP04_PAG010()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 198);
        ConfigurePage(paginaBack, 199);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
    }

    public override Level GetNextLevel()
    {
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        return new CAP04_PAG012();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG009();
    }
}

/// <summary>
/// Other branch of PAG009. On leaving, it stops Tension1, plays music 20 and records itself in
/// lastPage before going to PAG012.
/// </summary>
[Serializable]
public class CAP04_PAG011 : Level
{
    public CAP04_PAG011()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 200);
        ConfigurePage(paginaBack, 201);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
    }

    public override Level GetNextLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.StopThisMusic((int)Music.Tension1);
        Singleton<LevelManager>.Instance.musicPlayer.PlayMusic(20);
        Singleton<LevelManager>.Instance.dSys.lastPage = this;

        return new CAP04_PAG012();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG009();
    }
}

/// <summary>
/// Reached when a swordless path equals caminoEstatua. Every button update and refresh turns the
/// forest marker off and enables next only for idea 14.
/// </summary>
[Serializable]
public class CAP04_PAG013 : Level
{
    public CAP04_PAG013()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 207);
        ConfigurePage(paginaBack, 208);
    }

    public override void ButtonUpdate()
    {
        Singleton<LevelManager>.Instance.bosque.Desactivar();
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (idea != 14)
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
        Singleton<LevelManager>.Instance.bosque.Desactivar();
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (idea != 14)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG014();
    }

    public override Level GetPrevLevel()
    {
        // Removes the fifth turn so PAG007 can take it again, as PAG008, PAG018 and PAG020 also
        // do.
        Singleton<PlayerDataManager>.Instance.data.caminoKai.RemoveAt(4);
        return new CAP04_PAG007();
    }
}

/// <summary>
/// Uses the same gating as PAG013 but with idea 15, and it doesn't touch the marker.
/// </summary>
[Serializable]
public class CAP04_PAG014 : Level
{
    public CAP04_PAG014()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 209);
        ConfigurePage(paginaBack, 210);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (idea != 15)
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
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        if (idea != 15)
        {
            Singleton<UIManager>.Instance.SetNextButton(false);
        }
        else
        {
            Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG015();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG013();
    }
}

/// <summary>
/// Sets music event 23, the same event PAG007 uses in its sword branch. Leaving forward sets
/// tieneEspada and stepping back clears it, so earlier pages see no sword again. The flag changes
/// the art in PAG004, PAG006, PAG007 and PAG012 and the exits PAG007 picks.
/// </summary>
[Serializable]
public class CAP04_PAG015 : Level
{
    public CAP04_PAG015()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(23);
        ConfigurePage(pagina, 211);
        ConfigurePage(paginaBack, 212);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        Singleton<PlayerDataManager>.Instance.data.tieneEspada = true;
        return new CAP04_PAG016();
    }

    public override Level GetPrevLevel()
    {
        // Undoes both effects of this page: the music returns to the night event and the sword
        // flag is cleared.
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.Noche);
        Singleton<PlayerDataManager>.Instance.data.tieneEspada = false;
        return new CAP04_PAG014();
    }
}

[Serializable]
public class CAP04_PAG016 : Level
{
    public CAP04_PAG016()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 213);
        ConfigurePage(paginaBack, 214);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG017();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG015();
    }
}

/// <summary>
/// Ends the sword sequence at PAG012, which shows its sword art because tieneEspada is still set at
/// this point.
/// </summary>
[Serializable]
public class CAP04_PAG017 : Level
{
    public CAP04_PAG017()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 215);
        ConfigurePage(paginaBack, 216);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG012();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG016();
    }
}

/// <summary>
/// Common landing page after the forest and its branches. The art depends on the sword flag and on
/// PAG004's recorded idea, and the page leads back to PAG004 for another pass.
/// </summary>
[Serializable]
public class CAP04_PAG012 : Level
{
    public CAP04_PAG012()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        if (Singleton<PlayerDataManager>.Instance.data.tieneEspada)
        {
            ConfigurePage(pagina, 205);
            ConfigurePage(paginaBack, 206);
        }
        else
        {
            Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.Noche);
            LevelVisited pag4 = Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP04_PAG04");
            // Without the sword, the recorded PAG004 choice picks the art: 14 gives 202/203 and
            // anything else gives 204/231.
            if (pag4.GetIdea(0) == 14)
            {
                ConfigurePage(pagina, 202);
                ConfigurePage(paginaBack, 203);
            }
            else
            {
                
                ConfigurePage(pagina, 204);
                ConfigurePage(paginaBack, 231);
            }
            
            
        }
    }

    public override void ButtonUpdate()
    {
        Singleton<LevelManager>.Instance.bosque.Desactivar();
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        // Back is disabled after all buttons are enabled, and this order keeps it off.
        Singleton<UIManager>.Instance.SetPrevButton(false);
    }

    public override Level GetNextLevel()
    {
        Singleton<LevelManager>.Instance.bosque.Desactivar();
        // Makes PAG004's back button return here. The marker is switched off again before leaving.
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        return new CAP04_PAG004();
    }

    public override Level GetPrevLevel()
    {
        // Resets the music event to day and returns the page that stored itself in lastPage before
        // advancing here, which is PAG007, PAG010 or PAG011 on those routes.
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.Dia);
        return Singleton<LevelManager>.Instance.dSys.lastPage;
    }
}

/// <summary>
/// Entered from PAG007 when the sword is held and the path doesn't match caminoBosque. Init sets
/// day music, and back removes the fifth turn.
/// </summary>
[Serializable]
public class CAP04_PAG018 : Level
{
    public CAP04_PAG018()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.Dia);
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 220);
        ConfigurePage(paginaBack, 221);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }

    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG019();
    }

    public override Level GetPrevLevel()
    {
        Singleton<PlayerDataManager>.Instance.data.caminoKai.RemoveAt(4);
        return new CAP04_PAG007();
    }
}

[Serializable]
public class CAP04_PAG019 : Level
{
    public CAP04_PAG019()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 222);
        ConfigurePage(paginaBack, 223);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
    }

    public override Level GetNextLevel()
    {
        // Clears tieneEspada before PAG012, so PAG012 shows its swordless art and later pages
        // treat the player as not holding the sword.
        Singleton<PlayerDataManager>.Instance.data.tieneEspada = false;
        return new CAP04_PAG012();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG018();
    }
}

/// <summary>
/// Sword exit from a path matching caminoBosque. It starts Tension1 like PAG008B but sets the
/// TensionAndando event instead.
/// </summary>
[Serializable]
public class CAP04_PAG020 : Level
{
    public CAP04_PAG020()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.SilencioPres);
        Singleton<LevelManager>.Instance.musicPlayer.PlayMusic((int)Music.Tension1);
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.TensionAndando);
        ConfigurePage(pagina, 234);
        ConfigurePage(paginaBack, 235);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }

    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG021();
    }

    public override Level GetPrevLevel()
    {
        // Besides dropping the fifth turn, this restores event 23, which PAG007 sets in its sword
        // branch, and stops Tension1.
        Singleton<PlayerDataManager>.Instance.data.caminoKai.RemoveAt(4);
        Singleton<LevelManager>.Instance.musicPlayer.PlayMusic(20);
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(23);
        Singleton<LevelManager>.Instance.musicPlayer.StopThisMusic((int)Music.Tension1);
        return new CAP04_PAG007();
    }
}

[Serializable]
public class CAP04_PAG021 : Level
{
    public CAP04_PAG021()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 236);
        ConfigurePage(paginaBack, 237);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }

    }

    public override Level GetNextLevel()
    {
        return new CAP04_PAG022();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG020();
    }
}

[Serializable]
public class CAP04_PAG022 : Level
{
    public CAP04_PAG022()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 238);
        ConfigurePage(paginaBack, 239);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }

    }

    public override Level GetNextLevel()
    {
        // The order on the way out is: send the forest metrics, set the time-reset music event,
        // advance the border, then return chapter five's title page.
        Singleton<LevelManager>.Instance.metrics.SendWoodsData();
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent((int)Music.ReinicioTiempo);
        Singleton<LevelManager>.Instance.borderManager.NextBorder();
        return new CAP05();
    }

    public override Level GetPrevLevel()
    {
        return new CAP04_PAG021();
    }
}

/// <summary>
/// Title page of chapter five with no back route. ButtonUpdate turns the prev button off, and the
/// first visit unlocks the chapter's bookmark.
/// </summary>
[Serializable]
public class CAP05 : Level
{
    public CAP05() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        // The analytics event is sent only while maxChapter is below 5. ButtonUpdate raises
        // maxChapter to at least 5 on the first visit, so later visits skip it.
        if (Singleton<PlayerDataManager>.Instance.data.maxChapter < 5)
        {
            Analytics.CustomEvent("level_start", new Dictionary<string, object>
            {
                {"level_index", 6},
            });
        }

        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 240);
        ConfigurePage(paginaBack, 241);
        Singleton<LevelManager>.Instance.musicPlayer.PlayAmbience((int)Ambience.Ambiente4);
        // cap05 is set by ButtonUpdate on the first visit, so the bookmark is displayed from the
        // second Init onwards, for example when CAP05_PAG001 steps back here.
        if (Singleton<PlayerDataManager>.Instance.data.cap05)
        {
            Singleton<BookMarkSystem>.Instance.DisplayBookMark(pagina);
        }
        

    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        Singleton<UIManager>.Instance.SetPrevButton(false);
        // First-visit block, guarded by cap05 so it runs once per save data. It opens the
        // bookmark, marks chapter 5 as current and raises maxChapter only if it is lower, so a
        // save already at 7 keeps 7. Then it saves.
        if (!Singleton<PlayerDataManager>.Instance.data.cap05)
        {
            Singleton<BookMarkSystem>.Instance.OpenBookmark();
            Singleton<PlayerDataManager>.Instance.data.cap05 = true;
            Singleton<PlayerDataManager>.Instance.data.currentChapter = 5;
            if (Singleton<PlayerDataManager>.Instance.data.maxChapter < Singleton<PlayerDataManager>.Instance.data.currentChapter)
            {
                Singleton<PlayerDataManager>.Instance.data.maxChapter = Singleton<PlayerDataManager>.Instance.data.currentChapter;
            }
            
            Singleton<PlayerDataManager>.Instance.Save();
        }
    }

    public override Level GetNextLevel()
    {
        return new CAP05_PAG001();
    }
}

[Serializable]
public class CAP05_PAG001 : Level
{
    public CAP05_PAG001()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 242);
        ConfigurePage(paginaBack, 243);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
        Singleton<BookMarkSystem>.Instance.Reset();
    }

    public override Level GetNextLevel()
    {
        return new CAP05_PAG002();
    }

    public override Level GetPrevLevel()
    {
        // Returns a new CAP05, whose Init shows the bookmark because cap05 is already set by then.
        return new CAP05();
    }
}

[Serializable]
public class CAP05_PAG002 : Level
{
    public CAP05_PAG002()
    {
    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 244);
        ConfigurePage(paginaBack, 245);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
        }
    }

    public override Level GetNextLevel()
    {
        return new CAP05_PAG003();
    }

    public override Level GetPrevLevel()
    {
        return new CAP05_PAG001();
    }
}
