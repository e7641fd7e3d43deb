/*
 * Builds the pages of a card duel and its closing pages as a chain of Level objects. Each Init
 * stores its level as currentLevel in the player data and fills the front and back PageObjects
 * with text ids. ButtonUpdate and RefreshLevel re-enable buttons while the player is not dead.
 * GetNextLevel and GetPrevLevel return a new level, and many of them first change counters shared
 * through jugadorDeCartas (turno, indexHistorial, historial, golpesMesaTemplo) or through turnoF1
 * and cartasKaiF1. The duel moves from PAG11 to PAG12 or PAG13 and back to PAG11 until turno
 * reaches 2, then ends at PAG14 or PAG15, and the backward moves undo the counter changes made by
 * the forward moves.
 */
using UnityEngine;

/// <summary>
/// Fixed page placed before the duel hub: it only shows its texts and links PAG09 behind it to
/// PAG11 ahead of it.
/// </summary>
[System.Serializable]
public class CAP02_PAG10 : Level //La Técnica Tarxien
{
    public CAP02_PAG10()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        // Each Init in this file does this first, so the shared player data always points at the
        // page just set up.
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG10); //La técnica Tarxien permite dar una patada de 180 Grados, como la de esta imagen.
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG10Back);

    }

    public override void ButtonUpdate()
    {
        // While isDead is set, the buttons are left in whatever state they already had.
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);


    }


    public override Level GetPrevLevel()
    {
        return new CAP02_PAG09();
    }

    public override Level GetNextLevel()
    {
        return new CAP02_PAG11();
    }
}

/// <summary>
/// Hub of the duel. The player picks a technique with the first idea button on the back of this
/// paper, and the history list decides where backward navigation goes.
/// </summary>
[System.Serializable]
public class CAP02_PAG11 : Level //Descripción del juego
{
    public CAP02_PAG11()
    {

    }        

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        // Any count above 1 (2 or 3) selects the vol2 front text, and 0 or 1 keeps the base text.
        if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.golpesMesaTemplo > 1)
            ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG11vol2);
        else
            ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG11);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG11Back);

    
        // This adds one history entry per turn, on the first arrival only, because the turn's flag
        // is cleared at once. For example, on the first visit to turno 1 flag [1] becomes false
        // and (CardType)1 is appended, while a later return to the same turn after a tie appends
        // nothing.
        if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.primeraVezEnTurno[Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.turno])
        {
            int turno = Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.turno;
            Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.primeraVezEnTurno[turno] = false;
            Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.historial.Add((GameData.CardType)turno);
        }

        // This pads the list with None when indexHistorial points one past its end, which happens
        // after PAG12 moves the index forward. For example, with Count 2 and index 2 the check 1 <
        // 2 adds None and Count becomes 3. Only one entry is added, so the index must never run
        // more than one past the list, or the lookup below goes out of range.
        if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.historial.Count - 1 < Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.indexHistorial)
            Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.historial.Add(GameData.CardType.None);

        // The stored card type of the current history entry is cast to int and used to index
        // primeraVezIdea. None is cast as well, so primeraVezIdea needs an entry at that position
        // too.
        paginaBack.botonesIdea[0].SetIdea(
            Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.primeraVezIdea[(int)Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.historial[Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.indexHistorial]]
            //Dependiendo de la técnica que haya jugador el anverso de la hoja equivale a:
            , false);



        // Both card arrays are refreshed before the reflection below reads cartasRival for the
        // current turn.
        CardRival.UpdateCartasKai();
        CardRival.UpdateCartasRival();



        // The rival's card for the current turno is shown on this front page only at exactly three
        // table taps. Any other count removes a reflection left from an earlier visit.
        if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.golpesMesaTemplo == 3)
            Singleton<LevelManager>.Instance.cartero.ActivarReflejo(
            (int)Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.cartasRival[Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.turno],
            pagina.gameObject.transform);
        else
            Singleton<LevelManager>.Instance.cartero.ClearReflejo();
    }

    /// <summary>
    /// This removes the result and flames that PAG13's Init draws through cartero, so they do not
    /// stay on screen back at the hub.
    /// </summary>
    public override void ButtonUpdate()
    {
        Singleton<LevelManager>.Instance.cartero.ClearResultado();
        Singleton<LevelManager>.Instance.cartero.ClearLLamas();

        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        // At three taps Next is enabled only once an idea other than 0 is chosen on the back of
        // the previous paper (currentPaper - 1, so currentPaper must be at least 1). With fewer
        // taps Next is not touched here.
        if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.golpesMesaTemplo == 3)
        {
            if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper - 1].Back.GetComponent<PageObject>().botonesIdea[0].currentIdea == 0)
                Singleton<UIManager>.Instance.SetNextButton(false);
            else
                Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }


    /// <summary>
    /// Applies the same Next rule as ButtonUpdate but leaves the cartero displays alone.
    /// </summary>
    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.golpesMesaTemplo == 3)
        {
            if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper - 1].Back.GetComponent<PageObject>().botonesIdea[0].currentIdea == 0)
                Singleton<UIManager>.Instance.SetNextButton(false);
            else
                Singleton<UIManager>.Instance.SetNextButton(true);
        }
    }

    /// <summary>
    /// The method walks history backwards. At index 0 it returns to PAG10. Otherwise it steps the
    /// index back and opens the page that produced that entry: a card entry came from PAG13, so
    /// turno is also stepped back, and a None entry came from PAG12. For example, with history [A,
    /// None, B] at index 2 the index becomes 1, the entry is None, and PAG12 is returned.
    /// </summary>
    public override Level GetPrevLevel()
    {
        CardRival.UpdateHistorial();
        if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.indexHistorial == 0)
        {
            return new CAP02_PAG10();
        }
        else
        {//Se vuelve a PAG13

            Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.indexHistorial--;

            if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.historial[Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.indexHistorial] != GameData.CardType.None)
            {
                Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.turno--;
                return new CAP02_PAG13();
            }

            else//Volver a la página 12
            {
                return new CAP02_PAG12();
            }


        }



    }

    /// <summary>
    /// The method reads the technique chosen on the back of the previous paper.
    /// </summary>
    public override Level GetNextLevel()

    {
        CardRival.UpdateHistorial();

        var indexTecnica = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper - 1].Back.GetComponent<PageObject>().botonesIdea[0].currentIdea;

        // Idea 0 counts another table tap and goes to PAG12, whose GetPrevLevel subtracts it
        // again. Any other idea refreshes both card arrays so that PAG13 compares current cards.
        if (indexTecnica == 0)
        {
            Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.golpesMesaTemplo++;
            //saltar a la pagina 12
            return new CAP02_PAG12();
        }
        else
        {
            CardRival.UpdateCartasKai();
            CardRival.UpdateCartasRival();
            return new CAP02_PAG13();//Ir a la pag siguiente, 13.
        }


    }
}

/// <summary>
/// Interlude reached when idea 0 is chosen at the hub. Its texts depend on the tap count, and both
/// directions lead back to PAG11.
/// </summary>
[System.Serializable]
public class CAP02_PAG12 : Level //LLamas refugio
{
    public CAP02_PAG12()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        // The tap count has already been raised by PAG11's GetNextLevel. For example, the first
        // tap gives 1 and the base texts, the second gives 2 and vol2, and 3 (or 0) falls through
        // to the vol3 texts with music event 2.
        if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.golpesMesaTemplo == 1)
        {
            ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG12Back);
            ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG12);
        }
        else if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.golpesMesaTemplo == 2)
        {
            ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG12Back);
            ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG12vol2);
        }
        else
        {
            Singleton<LevelManager>.Instance.musicPlayer.SetEvent(2);
            ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG12Backvol2);
            ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG12vol3);
        }
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }


    /// <summary>
    /// This undoes the tap counted when PAG11 sent the player here.
    /// </summary>
    public override Level GetPrevLevel()
    {
        Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.golpesMesaTemplo--;

        return new CAP02_PAG11();
    }

    /// <summary>
    /// Moving the index past the history makes PAG11's Init append a None entry, which records this
    /// detour so that PAG11's GetPrevLevel can return here.
    /// </summary>
    public override Level GetNextLevel()
    {
        Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.indexHistorial++;

        return new CAP02_PAG11();
    }
}

/// <summary>
/// Shows the outcome of the current turn's cards and decides whether the duel continues, repeats
/// the turn or ends.
/// </summary>
[System.Serializable]
public class CAP02_PAG13 : Level//Muestra los resultados.
{
    public CAP02_PAG13()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        // On a tie ActualizarGanador is skipped, so ganaKai keeps whatever value it last had.
        if (CardRival.EsEmpate())//empate
        {
            ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG13empate);
        }
        else
        {
            CardRival.ActualizarGanador();

            if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.ganaKai)
            {
                Singleton<LevelManager>.Instance.musicPlayer.SetEvent(3);
                ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG13_ganaKai);
            }
            else
            {
                ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG13perdiste);
            }
        }



        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG13Back);

        // Both cards of the current turno are drawn on the front page. PAG11's ButtonUpdate and
        // PAG15's ButtonUpdate clear them again.
        Singleton<LevelManager>.Instance.cartero.UpdateResultado(
            (int)Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.cartasKai[Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.turno],
            (int)Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.cartasRival[Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.turno],
            pagina.gameObject.transform);

        Singleton<LevelManager>.Instance.cartero.UpdateLlamas(pagina.gameObject.transform);
    }


    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetPrevLevel()
    {
        return new CAP02_PAG11();
    }

    /// <summary>
    /// On a tie the method returns to PAG11 without moving turno or indexHistorial, so the same
    /// turn is replayed and no new history entry is added. Turno 2 is the last one: ganaKai then
    /// selects PAG15 or PAG14. Earlier turns advance turno and the history index together, so PAG11
    /// records the new turn.
    /// </summary>
    public override Level GetNextLevel()
    {

        if (CardRival.EsEmpate())
        {
            return new CAP02_PAG11();
        }
        else
        {
            if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.turno == 2)//Si lo ganaste, deberías haber acabado.
            {

                if (Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.ganaKai)
                {
                    return new CAP02_PAG15();
                }
                else
                { //Página 14 (Velo) Games over.
                    return new CAP02_PAG14();
                }

            }
            else
            {
                if(CardRival.EsEmpate())
                    return new CAP02_PAG11();

                // Both counters rise by one, and PAG11's GetPrevLevel lowers them by one when it
                // walks back over this card entry.
                Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.turno++;
                Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.indexHistorial++;

                return new CAP02_PAG11();
            }
        }


    }
}

/// <summary>
/// Technique choice for a separate three-turn round counted by turnoF1. The chosen idea is written
/// to cartasKaiF1, then PAGF1B or PAGF1C follows.
/// </summary>
[System.Serializable]
public class CAP02_PAGF1A : Level
{
    //0 T1, 1 T2, 2 T3,
    public CAP02_PAGF1A()
    {

    }

    /// <summary>
    /// A back text is set only for turnoF1 values 0, 1 and 2. Any other value leaves the back page
    /// unconfigured, while the front always gets the selection text.
    /// </summary>
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        if (Singleton<PlayerDataManager>.Instance.data.turnoF1 == 0)
        {
            ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG18T1Back);
        }
        if (Singleton<PlayerDataManager>.Instance.data.turnoF1 == 1)
        {
            ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG18T2Back);
        }
        if (Singleton<PlayerDataManager>.Instance.data.turnoF1 == 2)
        {
            ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG18T3Back);
        }


        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG18); //Selecciona una técnica
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);


        // On each update the current selection overwrites cartasKaiF1 at the current turn, so
        // PAGF1C reads the latest choice rather than the first one.
        Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[Singleton<PlayerDataManager>.Instance.data.turnoF1] = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper - 1].Back.GetComponent<PageObject>().botonesIdea[0].currentIdea;

    }

    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[Singleton<PlayerDataManager>.Instance.data.turnoF1] = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper - 1].Back.GetComponent<PageObject>().botonesIdea[0].currentIdea;
    }


    /// <summary>
    /// On turn 0 the method leaves the round for PAG10. Otherwise it steps back one turn and goes
    /// to PAGF1B, which itself returns to PAGF1A.
    /// </summary>
    public override Level GetPrevLevel()
    {
        if (Singleton<PlayerDataManager>.Instance.data.turnoF1 == 0)
        {
            return new CAP02_PAG10();
        }
        else
        {
            Singleton<PlayerDataManager>.Instance.data.turnoF1--;
            return new CAP02_PAGF1B();
        }
    }

    /// <summary>
    /// Idea 0 goes to PAGF1B, and any other idea goes to PAGF1C to evaluate the stored card.
    /// </summary>
    public override Level GetNextLevel()
    {
        int resultado = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper - 1].Back.GetComponent<PageObject>().botonesIdea[0].currentIdea;

        if (resultado == 0)
        {
            return new CAP02_PAGF1B();
        }
        else
        {
            return new CAP02_PAGF1C();
        }


    }
}

/// <summary>
/// Plain page whose two directions both return to PAGF1A, so turnoF1 is not changed.
/// </summary>
[System.Serializable]
public class CAP02_PAGF1B : Level
{


    public CAP02_PAGF1B()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAGF1B);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAGF1BBack);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }


    public override Level GetPrevLevel()
    {
        return new CAP02_PAGF1A();
    }

    public override Level GetNextLevel()
    {
        return new CAP02_PAGF1A();
    }
}

[System.Serializable]
public class CAP02_PAGF1C : Level
{
    /// <summary>
    /// Outcome code set by Init: 0, 1 or 3, never 2. If the stored card is not 6, 7 or 8 it keeps
    /// its previous value, which is 0 on a new instance.
    /// </summary>
    public int Resultado;
    /// <summary>
    /// Copy of turnoF1 taken in Init. GetNextLevel uses this copy, so the turn in force when the
    /// page opened decides the branch.
    /// </summary>
    int turnis;

    public CAP02_PAGF1C()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        turnis = Singleton<PlayerDataManager>.Instance.data.turnoF1;
        // The card-to-result table rotates each turn. On turn 0 cards 6, 7 and 8 give 0, 1 and 3.
        // On turn 1 they give 3, 0 and 1. On turn 2 they give 1, 3 and 0. For example, turn 1 with
        // card 8 gives Resultado 1.
        if (turnis == 0)
        {
            if (Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[turnis] == 6)
                Resultado = 0;

            if (Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[turnis] == 7)
                Resultado = 1;

            if (Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[turnis] == 8)
                Resultado = 3;
        }

        if (turnis == 1)
        {
            if (Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[turnis] == 6)
                Resultado = 3;

            if (Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[turnis] == 7)
                Resultado = 0;

            if (Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[turnis] == 8)
                Resultado = 1;


        }

        if (turnis == 2)
        {
            if (Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[turnis] == 6)
                Resultado = 1;

            if (Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[turnis] == 7)
                Resultado = 3;

            if (Singleton<PlayerDataManager>.Instance.data.cartasKaiF1[turnis] == 8)
                Resultado = 0;
        }

        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAGF1CBack);
        // Exactly one front text matches each of the three codes.
        if (Resultado == 0)
        {
            ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAGF1C0);
        }
        if (Resultado == 1)
        {
            ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAGF1C1);
        }
        if (Resultado == 3)
        {
            ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAGF1C3);
        }
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }


    public override Level GetPrevLevel()
    {
        return new CAP02_PAGF1A();
    }

    /// <summary>
    /// On the last turn (turnis 2) ganaKaiF1 leads to CAP03, otherwise the player goes back to
    /// PAGF1A on the same turn. On earlier turns code 3 repeats the turn, while 0 or 1 moves
    /// turnoF1 one forward before returning.
    /// </summary>
    public override Level GetNextLevel()
    {
        if (turnis == 2)
        {
            if (Singleton<PlayerDataManager>.Instance.data.ganaKaiF1)
            {
                return new CAP03();
            }
            else
            {
                return new CAP02_PAGF1A();
            }

        }
        else
        {
            if (Resultado == 3)
            {
                return new CAP02_PAGF1A();
            }
            else
            {
                Singleton<PlayerDataManager>.Instance.data.turnoF1 = Singleton<PlayerDataManager>.Instance.data.turnoF1+1;
                return new CAP02_PAGF1A();

            }

        }
    }
}


/// <summary>
/// Shows the same texts as PAGF1B. Going back lowers golpesMesaTemplo, going forward raises
/// indexHistorial, and both directions return PAGF1A.
/// </summary>
[System.Serializable]
public class CAP02_PAGF1D : Level
{
    
    public CAP02_PAGF1D()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAGF1B);
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAGF1BBack);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }

    public override Level GetPrevLevel()
    {
        Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.golpesMesaTemplo--;

        return new CAP02_PAGF1A();
    }

    public override Level GetNextLevel()
    {
        Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas.indexHistorial++;

        return new CAP02_PAGF1A();
    }
}

/// <summary>
/// Losing page of the duel, reached from PAG13 when Kai does not win on the last turn.
/// </summary>
[System.Serializable]
public class CAP02_PAG14 : Level //Deadgame
{
    public CAP02_PAG14()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG14); //Tus amistades te han criticado...
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG14Back);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

    }

    public override Level GetPrevLevel()
    {
        return new CAP02_PAG13();
    }

    /// <summary>
    /// Before the death page opens, the rival-card reflection is cleared and the death system gets
    /// the "dead9" text key and this page as lastPage.
    /// </summary>
    public override Level GetNextLevel()
    {
        
        Singleton<LevelManager>.Instance.cartero.ClearReflejo();
        Singleton<LevelManager>.Instance.dSys.deadTextLocalized = "dead9";
        Singleton<LevelManager>.Instance.dSys.lastPage = this;
        return new DeathPage();
    }
}

/// <summary>
/// Winning page of the duel, with music event 11 and a link on to the closing page.
/// </summary>
[System.Serializable]
public class CAP02_PAG15 : Level //Ganador
{
    public CAP02_PAG15()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(11);
        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG15); //Has ganado
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG15Back);
    }

    /// <summary>
    /// All three cartero displays (reflection, result and flames) are cleared here so none of them
    /// carries past the duel.
    /// </summary>
    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

        Singleton<LevelManager>.Instance.cartero.ClearReflejo();
        Singleton<LevelManager>.Instance.cartero.ClearResultado();
        Singleton<LevelManager>.Instance.cartero.ClearLLamas();
    }


    public override Level GetPrevLevel()
    {
        
        return new CAP02_PAG13();
    }

    public override Level GetNextLevel()
    {

        return new CAP02_PAG16();//Ir a los agradecimientos
    }
}

/// <summary>
/// Closing page of the chapter. Going forward sets music event 4, advances the border and starts
/// CAP03.
/// </summary>
[System.Serializable]
public class CAP02_PAG16 : Level //Agradecimientos
{
    public CAP02_PAG16()
    {

    }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(pagina, (int)Textos.TEXTOS.CAP02_PAG16); //Gracias por jugar!
        ConfigurePage(paginaBack, (int)Textos.TEXTOS.CAP02_PAG16Back);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);
    }


    public override Level GetPrevLevel()
    {
        return new CAP02_PAG15();
    }

    public override Level GetNextLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(4);
        Singleton<LevelManager>.Instance.borderManager.NextBorder();
        return new CAP03();
    }
}
