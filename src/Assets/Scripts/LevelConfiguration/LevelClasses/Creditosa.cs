/*
 * Level shown from entry 1 with its page image tinted white. It overrides PrevLevel and NextLevel
 * rather than the getters: it sets LevelManager.currentLevel directly to Portada or CAP00_PAG01,
 * then flips the book left or right.
 */
using UnityEngine;

[System.Serializable]
public class Creditosa : Level
{

    public override void Init(PageObject pagina, PageObject paginaBack)
    {
        Singleton<PlayerDataManager>.Instance.data.currentLevel = this;
        ConfigurePage(pagina, 1);
        pagina.imagen.color = Color.white;
    }


    public override void PrevLevel()
    {
        Singleton<LevelManager>.Instance.currentLevel = new Portada();
        Singleton<BookManager>.Instance.autoFlip.FlipLeftPage();
    }

    public override void NextLevel()
    {
        Singleton<LevelManager>.Instance.currentLevel = new CAP00_PAG01();
        Singleton<BookManager>.Instance.autoFlip.FlipRightPage();
    }





}
