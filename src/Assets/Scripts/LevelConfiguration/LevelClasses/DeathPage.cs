/*
 * Level shown after a fatal choice. It fills the back page from entry 98 and the front page from
 * entry 99, then has DeadSystem type out the death message. Only the previous button stays
 * enabled, and going back returns the level stored in DeadSystem.lastPage.
 */
using UnityEngine;

[System.Serializable]
public class DeathPage : Level
{
    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;

        ConfigurePage(paginaBack, 98);
        ConfigurePage(pagina, 99);

        // The raw message is set first, then SetUp applies the localization key. Whatever text
        // SetUp leaves is read back, the box is cleared, and AutoType retypes that text character
        // by character.
        pagina.textBoxes[0].texto.text = Singleton<LevelManager>.Instance.dSys.deadMsg;
        pagina.textBoxes[0].textoLocalizado.key = Singleton<LevelManager>.Instance.dSys.deadTextLocalized;
        pagina.textBoxes[0].textoLocalizado.SetUp();

        string algo = pagina.textBoxes[0].texto.text;

        pagina.textBoxes[0].texto.text = string.Empty;
        Singleton<LevelManager>.Instance.dSys.AutoType(pagina, algo);
        Singleton<LevelManager>.Instance.musicPlayer.PlayFX(28);
    }
    /// <summary>
    /// Empty overrides, so refreshing and moving forward do nothing on this page.
    /// </summary>
    public override void RefreshLevel()
    {

    }

    public override void NextLevel()
    {

    }

    public override void ButtonUpdate()
    {
        Singleton<UIManager>.Instance.SetInteractableAllBtn(false);
        Singleton<UIManager>.Instance.SetPrevButton(true);
    }

    /// <summary>
    /// Stops any typing still running before returning the stored level.
    /// </summary>
    public override Level GetPrevLevel()
    {
        Singleton<LevelManager>.Instance.musicPlayer.PlayFX(31);
        Singleton<LevelManager>.Instance.dSys.ResetAutotype();
        return Singleton<LevelManager>.Instance.dSys.lastPage;
    }
}
