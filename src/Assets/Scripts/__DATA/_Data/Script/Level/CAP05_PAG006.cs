/*
 * Reached after a failed work check. It plays event 1, fills its sides from entries 252 and 253,
 * calls the clock's Init(false), and clears the clock on every button update. Forward goes to
 * CAP05_PAG020 when hora is 10; otherwise it branches on the idea held by the current front page's
 * first idea button.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG006 : Level {

    public CAP05_PAG006() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        //FX
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(1);


        ConfigurePage(pagina, 252);
        ConfigurePage(paginaBack, 253);
        Singleton<LevelManager>.Instance.reloj.Init(false);
    }
  
    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
        

        Singleton<LevelManager>.Instance.reloj.Clean();

    }

    public override Level GetNextLevel()
    {
        if (Singleton<LevelManager>.Instance.reloj.hora == 10)
            return new CAP05_PAG020();


        //revisar si no tiene tomo la cama
        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea != 16)        
            return new CAP05_PAG007();
        
        
       // Reached only when hora is not 10 and that first idea button holds idea 16.
       return new CAP05_PAG009();
    }

}
