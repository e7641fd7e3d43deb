/*
 * Reached when a work round passes at hora 10. It fills entries 262 and 263, plays FX 35, stops
 * music 32 (which CAP05_PAG005 started) and switches the ambience to 37. Buttons are enabled while
 * the player is alive, but Back is turned off.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG011 : Level
{

    public CAP05_PAG011() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 262);
        ConfigurePage(paginaBack, 263);
        Singleton<LevelManager>.Instance.musicPlayer.PlayFX(35);
        Singleton<LevelManager>.Instance.musicPlayer.StopThisMusic(32);
        Singleton<LevelManager>.Instance.musicPlayer.PlayAmbience(37);
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);


        Singleton<UIManager>.Instance.SetPrevButton(false);

    }

    /// <summary>
    /// The current front page's first idea button decides the route: idea 16 leads to CAP05_PAG019
    /// and any other value leads to CAP05_PAG021.
    /// </summary>
    public override Level GetNextLevel()
    {
        //revisar tomo
        if (Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().botonesIdea[0].currentIdea != 16)        
            return new CAP05_PAG021();
        
        return new CAP05_PAG019();
    }

}
