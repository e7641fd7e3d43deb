/*
 * Cover level: it fills the front page from entry 0 and resets LevelManager.pageNumber to 0. Going
 * back from the cover either ends the death shuffle or, while alive, shows up to three messages
 * and then hides the previous button. ButtonUpdate shows the next button once a CAP00 record
 * exists.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Portada : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 0);
        Singleton<LevelManager>.Instance.pageNumber = 0;
    }


    public override void PrevLevel()
    {

        // Reaching the cover while dead ends the shuffle that DeadSystem.CheckStatus drives.
        // StopShuffle clears isDead and restores the flip time, then the borders reset, a
        // PlayerPrefs integer is set to 0, and the button bar is unlocked and enabled with the
        // previous button hidden.
        if (Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<LevelManager>.Instance.dSys.StopShuffle();
            Singleton<LevelManager>.Instance.borderManager.RestartBordes();

            PlayerPrefs.SetInt("asd", 0);
            
            Singleton<UIManager>.Instance.botonera.Desbloquear();
            Singleton<UIManager>.Instance.SetInteractableAllBtn(true);

            if (Singleton<PlayerDataManager>.Instance.data.advicePrevPortada) Singleton<UIManager>.Instance.SetPrevButton(false);

            Singleton<UIManager>.Instance.SetPrevButton(false);
        }
        else
        {
            // intentosPortada is saved in GameData. Tries 0 and 1 each show a message and
            // increment the count. Any later try shows the last message, hides the previous button
            // and sets advicePrevPortada, and the count stays at 2.
            if (Singleton<PlayerDataManager>.Instance.data.intentosPortada == 0)
            {
                Singleton<UIManager>.Instance.SubmitMessagePanelText("No hay paginas anteriores a la portada.", string.Empty);
                Singleton<PlayerDataManager>.Instance.data.intentosPortada += 1;
            }
            else if (Singleton<PlayerDataManager>.Instance.data.intentosPortada == 1)
            {
                Singleton<UIManager>.Instance.SubmitMessagePanelText("Es necesario que desactive el boton para que lo entiendas ?", string.Empty);
                Singleton<PlayerDataManager>.Instance.data.intentosPortada += 1;

            }
            else
            {
                Singleton<UIManager>.Instance.SubmitMessagePanelText("Ok. Te lo ganaste.", string.Empty);
                Singleton<UIManager>.Instance.SetPrevButton(false);
                Singleton<PlayerDataManager>.Instance.data.advicePrevPortada = true;
            }
        }
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead) Singleton<UIManager>.Instance.SetInteractableAllBtn(false);

        // FindLevel returns null until CAP00 has been recorded, so the cover shows the next button
        // only after the first chapter has been reached once.
        if (Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP00") != null) Singleton<UIManager>.Instance.SetNextButton(true);
    }

    public override Level GetNextLevel()
    {
        return new CAP00();
    }
}
