/*
 * Runs one round of the timed work task. Init shows the clock on the back page, starts it, sets
 * the music and builds a TrabajoMinero from the front page. GetNextLevel hands the resulting
 * combination to a Capataz to judge. A passed round repeats this page until the clock's hora
 * reaches 10, and a failed round leads to CAP05_PAG006. Buttons stay disabled while the player is
 * alive.
 */
using System;
using UnityEngine;

[Serializable]
public class CAP05_PAG005 : Level
{
    /// <summary>
    /// A new one is built in every Init, and GetNextLevel reads its combinacion, so Init must run
    /// before GetNextLevel.
    /// </summary>
    private TrabajoMinero trabajo;
    #region PUBLIC
    public CAP05_PAG005() { }

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        // The clock object may be inactive on arrival, so it is switched on before SetClock and
        // Init use it.
        if (!Singleton<LevelManager>.Instance.reloj.gameObject.activeSelf)
            Singleton<LevelManager>.Instance.reloj.gameObject.SetActive(true);
        
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(paginaBack,251);
        Singleton<LevelManager>.Instance.reloj.SetClock(paginaBack);
        Singleton<LevelManager>.Instance.reloj.Init(true);
        Singleton<LevelManager>.Instance.musicPlayer.PlayMusic(32);
        Singleton<LevelManager>.Instance.musicPlayer.SetEvent(15);
        ConfigurePage(pagina,250);
        trabajo = new TrabajoMinero(pagina);
    }

    public override void RefreshLevel()
    {
        if (!Singleton<LevelManager>.Instance.isDead)
            Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override void ButtonUpdate()
    {
        if(!Singleton<LevelManager>.Instance.isDead)
        Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
    }

    public override Level GetNextLevel()
    {
        string mensaje = string.Empty;
        foreach (int i in trabajo.combinacion)
            mensaje += (i + ",");
        Debug.Log("Combineta = " + mensaje);
        Capataz capa = new Capataz(Singleton<LevelManager>.Instance.reloj, trabajo.combinacion);



        // Example: a passing check at hora 10 sets hora to 0 and clears the clock before
        // CAP05_PAG011 opens.
        if (capa.RevisarTrabajo())
        {
            //REVISAR HORA
            if (Singleton<LevelManager>.Instance.reloj.hora == 10)
            {

                Singleton<LevelManager>.Instance.reloj.hora = 0;
                Singleton<LevelManager>.Instance.reloj.Clean();
                return new CAP05_PAG011();

            }
            // A pass before hora 10 returns a new instance of this page, which runs another round
            // with a fresh TrabajoMinero.
            return new CAP05_PAG005();
        } else
        return new CAP05_PAG006();
    }

    #endregion

}
