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
        PageObject paginaNueva = Singleton<BookManager>.Instance.book.papers[PaperSelector.GetPrevPage()].Front.GetComponent<PageObject>();
        Singleton<LevelManager>.Instance.currentLevel = new Portada();
        Singleton<BookManager>.Instance.autoFlip.FlipLeftPage();
    }

    public override void NextLevel()
    {
        PageObject paginaNueva = Singleton<BookManager>.Instance.book.papers[PaperSelector.GetNextPage()].Front.GetComponent<PageObject>();
        Singleton<LevelManager>.Instance.currentLevel = new CAP00_PAG01();
        Singleton<BookManager>.Instance.autoFlip.FlipRightPage();
    }





}
