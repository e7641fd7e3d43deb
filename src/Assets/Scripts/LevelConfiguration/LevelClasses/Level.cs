/*
 * Base class for every book page level. Subclasses override Init to fill pages, ButtonUpdate to
 * set button states, and the Get*Level methods to name their neighbours. ConfigurePage copies name
 * and id from a page-database entry, records the visit in the player's GameData, and applies the
 * entry to a PageObject.
 */
using UnityEngine;

[System.Serializable]
public class Level
{
    public string name;
    public int id;

    public void ConfigurePage(PageObject pagina, int nivel)
    {
        name = pagina.dB_Pages.paginas[nivel].name;
        id = nivel;
        pagina.InicializarPagina();
        // The visit is recorded before SetPage; on a revisit AddLevelVisited keeps the existing
        // record unchanged.
        Singleton<PlayerDataManager>.Instance.data.AddLevelVisited(pagina.dB_Pages.paginas[nivel].name, pagina.dB_Pages.paginas[nivel].botones, pagina.dB_Pages.paginas[nivel].swImages);
        pagina.SetPage(pagina.dB_Pages.paginas[nivel]);
    }

    /// <summary>
    /// Targets the back of the current paper found through BookManager; it neither records a visit
    /// nor changes name or id.
    /// </summary>
    public void ConfigureBackPage(int nivel)
    {
        PageObject paginaBack = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Back.GetComponent<PageObject>();
        paginaBack.InicializarPagina();
        paginaBack.SetPage(paginaBack.dB_Pages.paginas[nivel]);
    }

    public virtual void NextLevel()
    {

    }

    public virtual void PrevLevel()
    {

    }

    public virtual void ZoomLevel()
    {

    }

    public virtual void RefreshLevel()
    {

    }

    public virtual void ButtonUpdate()
    {

    }

    public virtual void Init(PageObject pagina, PageObject paginaBack)
    {

    }


    public virtual Level GetPrevLevel()
    {
        // Going back defaults to Portada while dead and to a plain Level otherwise; the other
        // getters always return a plain Level.
        if (Singleton<LevelManager>.Instance.isDead) return new Portada();
        return new Level();
    }

    public virtual Level GetNextLevel()
    {
        return new Level();
    }

    public virtual Level GetZoomLevel()
    {
        return new Level();
    }

    public virtual Level GetTimeLevel()
    {
        return new Level();
    }
}
