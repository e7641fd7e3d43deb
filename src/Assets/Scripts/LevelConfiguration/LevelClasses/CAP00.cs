/*
 * First chapter level: it starts music track 17, records itself as the current level, and fills
 * the front and back pages from entries 3 and 96. It links back to Portada and forward to
 * CAP00_PAG01, and it enables all buttons only while the player is not dead.
 */
using UnityEngine;

[System.Serializable]
public class CAP00 : Level
{

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<LevelManager>.Instance.musicPlayer.PlayMusic(17);
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 3);
        ConfigurePage(paginaBack, 96);
    }

    public override Level GetPrevLevel()
    {
        return new Portada();
    }

    public override Level GetNextLevel()
    {
        return new CAP00_PAG01();
    }

    public override void ButtonUpdate()
    {
        if (!Singleton<LevelManager>.Instance.isDead) Singleton<UIManager>.Instance.SetInteractableAllBtn(true);                
    }
}
