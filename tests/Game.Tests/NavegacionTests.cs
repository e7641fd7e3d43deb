/*
 * Tests for turning pages: the cover, the next/prev/dead buttons and arrow keys, blocking prev
 * during animations, surrendering, chapter buttons and the credits. Botones reads which of the
 * three buttons are visible, so each test can assert the whole button state in one string. Page
 * GameObjects are compared by identity to show that page objects are reused as pages turn.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NavegacionTests
{
    static LevelManager Nivel => LevelManager.Instance;
    static UIManager UI => UIManager.Instance;
    /// <summary>
    /// Names of the visible buttons, always in the order next, prev, dead, joined by spaces; ""
    /// when none is visible.
    /// </summary>
    static string Botones => string.Join(" ", new[] { ("next", UI.nextPage), ("prev", UI.prevPage), ("dead", UI.deadBtn.gameObject) }.Where(b => b.Item2.activeSelf).Select(b => b.Item1));

    [Fact]
    public void AbrirLaTapaYPasarPaginasConBotonesYTeclas()
    {
        var j = Partida.Nueva().Jugar("next");
        // A quaternion y of 1 is a half turn about Y, so the cover has swung fully open.
        Assert.Equal(1, Nivel.tapa.transform.localRotation.y, 3);
        Assert.Equal(Vector3.zero, BookManager.Instance.transform.localPosition);
        Assert.Equal("next prev", Botones);
        var derechas = new System.Collections.Generic.List<GameObject>();
        // Each step must show the page on the right and its Back side on the left, with all three
        // buttons visible.
        foreach (var (paso, pagina) in new[] { ("next", "CAP00"), ("next", "CAP00_PAG01"), ("key right", "CAP00_PAG01B"), ("next", "CAP00_PAG02") })
        {
            j.Jugar(paso);
            Assert.Equal(pagina, Pantalla.Derecha.name);
            Assert.Equal(pagina + "Back", Pantalla.Izquierda.name);
            Assert.Equal("next prev dead", Botones);
            derechas.Add(Pantalla.Derecha.gameObject);
        }
        // The four pages use three objects, and the fourth lands on the first's object, so page
        // objects are reused in turn.
        Assert.Equal(3, derechas.Distinct().Count());
        Assert.Same(derechas[0], derechas[3]);
        // Two steps back show CAP00_PAG01 on the same object that held it before.
        j.Jugar("key left", "prev");
        Assert.Equal("CAP00_PAG01", Pantalla.Derecha.name);
        Assert.Same(derechas[1], Pantalla.Derecha.gameObject);
    }

    [Theory]
    [InlineData("next", "next", "next")]
    [InlineData("zoom", "chapter 3", "next", "next", "next")]
    [InlineData("time", "chapter 2", "slot R 0", "slot R 1", "next", "slot R 0", "pick 3", "next", "slot R 0", "pick 2", "next", "next")]
    public void AnteriorRechazadoMientrasPasaHojaZoomOFundido(string gesto, params string[] camino)
    {
        Partida.Nueva().Jugar(camino);
        // The click is invoked directly instead of through Jugar, so Prev is called while the
        // flip, zoom or fade has just started; the current level must stay the same.
        var boton = gesto == "next" ? UI.nextPage : Pantalla.Visibles(p => (gesto == "zoom" ? p.zoomButton.Cast<Component>() : p.timeButton).Select(c => c.gameObject), 0);
        boton.GetComponent<Button>().onClick.Invoke();
        var nivel = Nivel.currentLevel;
        Nivel.Prev();
        Assert.Same(nivel, Nivel.currentLevel);
    }

    [Fact]
    public void AnteriorEnLaPortadaTresAvisosYSeVa()
    {
        var j = Partida.Nueva().Jugar("next");
        // Each prev on the cover shows the next warning; after the third, the prev button is gone.
        foreach (var (gesto, aviso) in new[] { ("prev", "No hay paginas anteriores a la portada."), ("key left", "Es necesario que desactive el boton para que lo entiendas ?"), ("prev", "Ok. Te lo ganaste.") })
        {
            j.Jugar(gesto);
            Assert.Equal(aviso, UI.messageText.text);
        }
        Assert.Equal("refused: Anterior is not on screen", j.Ejecutar("prev"));
        Assert.Equal("Portada", Nivel.currentLevel.name);
    }

    [Theory]
    [InlineData("next", "next", "next", "next")]
    [InlineData("chapter 4", "next", "next")]
    public void RendirseBarajaRapidoHastaLaPortadaYTermina(params string[] camino)
    {
        var j = Partida.Nueva().Jugar(camino);
        float antes = Time.time;
        j.Jugar("dead");
        // Surrendering shuffles back to the cover within one second of game time.
        Assert.InRange(Time.time - antes, 0f, 1f);
        Assert.IsType<Portada>(Nivel.currentLevel);
        Assert.False(Nivel.isDead);
        // After the fast shuffle, the flip time is back to normal, buttons are usable and borders
        // show chapter 0.
        Assert.Equal(Nivel.dSys.normalFlipTime, BookManager.Instance.autoFlip.PageFlipTime);
        Assert.True(UI.nextPage.activeSelf);
        Assert.False(UI.prevPage.activeSelf);
        Assert.All(UI.botonera.botones, b => Assert.True(b.interactable));
        Assert.All(Nivel.borderManager.marcos, m => Assert.Equal("borde_cap00", m.sprite.name));
        // Surrendering on the cover and pressing next opens CAP00.
        j.Jugar("dead", "next");
        Assert.Equal("CAP00", Pantalla.Derecha.name);
    }

    [Theory]
    [InlineData(1, "Portada", "Stop Event_17 on Musica in 0 ms")]
    [InlineData(2, "CAP01", "Post Event_17 on Musica")]
    [InlineData(3, "CAP02", "Post Event_8 on Musica")]
    [InlineData(4, "CAP03_PAG00", "Post Event_8 on Musica")]
    [InlineData(5, "CAP04", "Post Event_20 on Musica")]
    [InlineData(6, "CAP05", "Post Ambience_Ambiente4 on Musica")]
    [InlineData(7, "CAP06", "Post Event_10 on Musica")]
    public void BotonDeCapituloAbreSuPrimeraPagina(int capitulo, string pagina, string musica)
    {
        // Starts in chapter 2 and takes an idea, so the chest is not empty before the chapter
        // button is used.
        var j = Partida.Nueva().Jugar("chapter 2", "slot R 0");
        int sonidos = AkSoundEngine.log.Count;
        j.Jugar("chapter " + capitulo);
        var nuevos = AkSoundEngine.log.Skip(sonidos).ToList();
        Assert.Equal(pagina, Pantalla.Derecha.name);
        Assert.Equal(capitulo == 1, PlayerDataManager.Instance.data.isTapa);
        Assert.True(UI.nextPage.activeSelf);
        // Changing chapter empties the chest.
        Assert.Empty(UI.chest.ideas);
        Assert.Contains(musica, nuevos);
        Assert.All(Nivel.borderManager.marcos, m => Assert.Equal("borde_cap0" + (capitulo - 1), m.sprite.name));
        // Event_33 is posted once for every chapter except the first.
        Assert.Equal(capitulo > 1 ? 1 : 0, nuevos.Count(l => l == "Post Event_33 on Musica"));
        if (capitulo > 1)
        {
            // The bookmark opens right away; after next and prev it is enabled, and both times it
            // is parented to the right page.
            foreach (var (estado, pasos) in new[] { ("Open", new string[0]), ("Enable", new[] { "next", "prev" }) })
            {
                j.Jugar(pasos);
                Assert.True(BookMarkSystem.Instance.bmarkAnim.GetCurrentAnimatorStateInfo(0).IsName(estado));
                Assert.Same(Pantalla.Derecha.bookMark_parent.transform, BookMarkSystem.Instance.bmarkObj.transform.parent);
            }
            // Turning pages posts no second Event_33.
            Assert.Equal(1, AkSoundEngine.log.Skip(sonidos).Count(l => l == "Post Event_33 on Musica"));
        }
        PlayerDataManager.Instance.Load();
        // The save holds chapter capitulo-1 and a max of at least 1: chapter 1 gives (0, 1),
        // chapter 5 gives (4, 4).
        Assert.Equal((capitulo - 1, System.Math.Max(1, capitulo - 1)), (PlayerDataManager.Instance.data.currentChapter, PlayerDataManager.Instance.data.maxChapter));
    }

    [Fact]
    public void SiguienteEnLaUltimaPaginaMuestraLosCreditos()
    {
        // Path through chapter 7 to its last page, CAP06_PAG19B.
        var j = Partida.Nueva().Jugar("chapter 7", "next", "slot R 0", "slot L 0", "next", "slot R 0", "pick 17", "next", "next", "slot R 0",
            "next", "next", "next", "next", "next", "slot R 0", "pick 16", "next", "slot L 0", "prev", "slot R 0", "prev", "prev",
            "slot R 0", "pick 9", "next", "next", "slot R 0", "pick 16", "slot R 1", "pick 16", "next", "next", "next");
        Assert.Equal("CAP06_PAG19B", Nivel.currentLevel.name);
        Assert.False(Nivel.cred.gameObject.activeSelf);
        j.Jugar("next");
        Assert.Contains("credits: Kai's story. Thanks for playing!", Pantalla.Texto());
        // On the credits every navigation button is hidden.
        Assert.Equal("", Botones);
    }
}
