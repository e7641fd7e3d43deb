/*
 * Each test starts a fresh Partida and calls game methods by name with Jugador's send command. It
 * then reads the result straight from scene objects or the AkSoundEngine log. Timed effects get
 * explicit wait commands, since send only runs frames until the book is still.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Scenes, back pages, book papers, the layout tool, Wwise test keys and the time counter
public class HerramientasTests
{
    static BookPro Libro => BookManager.Instance.book;

    [Fact]
    public void NextSceneCargaElJuegoYLoadScenePasaPorLaPantallaDeCarga()
    {
        var j = Partida.Nueva();
        var primero = LevelManager.Instance;
        j.Jugar("send LocalizationManager NextScene", "wait 0.1");
        // primero is a live reference, so it can only equal null through Unity's rule that a
        // destroyed object compares equal to null: the first LevelManager is gone and a new one
        // exists.
        Assert.True(primero == null && LevelManager.Instance != null);
        var segundo = LevelManager.Instance;
        // Called directly with one Host.Frame so the loading screen can be caught. Through send,
        // Esperar would keep running frames while no LevelManager exists and pass it by.
        ScenesLoader.Instance.LoadScene("Juego");      // what `send ScenesLoader LoadScene Juego` calls, one frame at a time
        Host.Frame();
        Assert.NotNull(Object.FindObjectOfType<LoadingScreenController>());
        Assert.True(segundo == null && LevelManager.Instance == null);
        j.Jugar("wait 0.1");
        Assert.Null(Object.FindObjectOfType<LoadingScreenController>());
        Assert.Equal("Portada", LevelManager.Instance.currentLevel.name);
    }

    [Fact]
    public void DorsosEspecialesYNormales()
    {
        var j = Partida.Nueva().Jugar("send BackPage SpecialBackPages");
        // Every paper's back page takes the special image, then the normal one.
        Assert.All(Libro.papers, p => Assert.Equal("backpage_special", p.Back.GetComponent<PageObject>().imagen.sprite.name));
        j.Jugar("send BackPage NormalBackPages");
        Assert.All(Libro.papers, p => Assert.Equal("backpage_normal", p.Back.GetComponent<PageObject>().imagen.sprite.name));
    }

    [Fact]
    public void HojasDelLibroSeAgreganQuitanYMueven()
    {
        var j = Partida.Nueva().Jugar("send BookManager AddPaper");
        var prefab = BookManager.Instance.FrontPagePrefab;
        // EndFlippingPaper follows the paper count minus one: 4 papers give 3 here, and 3 give 2
        // after the removal.
        Assert.Equal(4, Libro.papers.Length);
        Assert.Equal(3, Libro.EndFlippingPaper);
        var nueva = Libro.papers[3].Front;
        Assert.True(nueva != prefab && nueva.name == prefab.name && nueva.transform.parent == Libro.transform);

        var primera = Libro.papers[0].Front;
        // Enviar turns "0" and "3" into ints; the front at index 3 is destroyed and replaced by a
        // new object named like the first.
        j.Jugar("send BookManager MovePaper 0 3");
        Assert.True(nueva == null);
        Assert.True(Libro.papers[3].Front != primera && Libro.papers[3].Front.name == primera.name);

        var segunda = Libro.papers[1].Front;
        var tercera = Libro.papers[2].Front;
        j.Jugar("send BookManager RemovePaper 1");
        Assert.True(segunda == null);
        Assert.Equal(3, Libro.papers.Length);
        Assert.Same(tercera, Libro.papers[1].Front);
        Assert.Equal(2, Libro.EndFlippingPaper);
        // A method that send cannot call comes back as "not understood" rather than as an
        // exception.
        Assert.StartsWith("not understood", j.Ejecutar("send BookManager StartCoroutine x"));
    }

    [Fact]
    public void MaquetasSeIntercambianYSeBorran()
    {
        // "chapter 5" clicks botones[4], and seven nexts then reach CAP04_PAG07, whose two panels
        // sit at y -330 and 330.
        var j = Partida.Nueva().Jugar("send LayoutConfig Modify", "chapter 5");
        j.Jugar(Enumerable.Repeat("next", 7).ToArray());
        Assert.Equal("CAP04_PAG07", Pantalla.Derecha.name);          // the forest uses layout 1
        var viñetas = Pantalla.Derecha.viñetas;
        Assert.Equal((-330f, 330f), (viñetas[0].rectTransform.anchoredPosition.y, viñetas[1].rectTransform.anchoredPosition.y));
        var layouts = Object.FindObjectOfType<LayoutConfig>().layoutDB.layouts;
        j.Jugar("send LayoutConfig Delete");
        Assert.Equal(new[] { "una viñeta", "dos viñetas", "tres viñetas", "cuatro viñetas" }, layouts.Select(l => l.descripcion));
    }

    [Fact]
    public void TeclasDePruebaDeWwise()
    {
        var j = Partida.Nueva();
        int desde = AkSoundEngine.log.Count;
        // Only entries after desde are compared. The log keeps repeated lines even when they are
        // not printed again, so each expected line was recorded exactly once. Eleven taps give ten
        // entries.
        j.Jugar("key 1", "key 2", "key 3", "key 4", "key 5", "key 6", "key 8", "key 8", "key 9", "key 0", "key 0");
        Assert.Equal(new[] {
            "Post Set_State_01 on AkMusic", "Post Set_State_02 on AkMusic", "Post Set_State_03 on AkMusic",
            "Post Set_State_04 on AkMusic", "Post Set_State_05 on AkMusic", "Post Set_State_End on AkMusic",
            "Post Play_Ambience on AkAmbience", "Post Stop_Ambience on AkAmbience",
            "Post Play_Music on AkMusic", "Stop Play_Music on AkMusic in 3000 ms" }, AkSoundEngine.log.Skip(desde));
    }

    [Fact]
    public void RelojeroCuentaSegundosEnterosSeReiniciaYSeDetiene()
    {
        // Without StartCounting, two seconds leave tiempo at 0. It counts whole seconds, so 2.5
        // gives 2, 1.5 after ResetTime gives 1, and StopCounting holds the value.
        var j = Partida.Nueva().Jugar("wait 2");
        var relojero = Object.FindObjectOfType<Relojero>();
        Assert.Equal(0, relojero.tiempo);
        j.Jugar("send Relojero StartCounting", "wait 2.5");
        Assert.Equal(2, relojero.tiempo);
        j.Jugar("send Relojero ResetTime", "wait 1.5");
        Assert.Equal(1, relojero.tiempo);
        j.Jugar("send Relojero StopCounting", "wait 3");
        Assert.Equal(1, relojero.tiempo);
    }
}
