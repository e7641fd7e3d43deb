/*
 * Tests for the idea slots, the chest and the idea panel, and for the page effects that follow
 * from them: zoom, time travel, the death page, toggle images and music. Each test starts a fresh
 * game with Partida.Nueva and drives it with text commands through Jugar. It then reads the shared
 * singletons (PlayerDataManager, UIManager, LevelManager, the AkSoundEngine log) and the pages on
 * screen through Pantalla. Sonda hooks a callback into every frame, so a test can catch values
 * that exist only mid-animation, such as a peak rotation or the lowest alpha. The sound log keeps
 * growing across commands, so tests note its count first and Skip past it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Looks at the scene every frame while commands run
public class Sonda : MonoBehaviour
{
    /// <summary>
    /// Set once by Cada and run by Update every frame; nothing here ever replaces or clears it.
    /// </summary>
    Action cada;
    void Update() => cada();
    /// <summary>
    /// Each call makes a new GameObject, so probes from earlier calls in a test keep running beside
    /// the new one. The callback is assigned right after AddComponent, before the first Update
    /// runs.
    /// </summary>
    public static void Cada(Action a) => new GameObject("Sonda").AddComponent<Sonda>().cada = a;
}

public class IdeasTests
{
    /// <summary>
    /// Live save data of the running game, read again on every access.
    /// </summary>
    static GameData Datos => PlayerDataManager.Instance.data;
    static UIManager UI => UIManager.Instance;
    /// <summary>
    /// Copied to an array so Assert.Equal compares the chest's ideas by content and order.
    /// </summary>
    static int[] Cofre => UI.chest.ideas.ToArray();

    // CAP06_PAG02 with Help (16) and Flee (17) in the chest
    static Jugador EnCAP06_PAG02() => Partida.Nueva().Jugar("chapter 7", "next", "slot R 0", "slot L 0", "next");

    [Fact]
    public void TomarIdeaLaGuardaEnElCofreYVaciaElSlotDeSuPagina()
    {
        // Before anything is picked, slot 0 of both CAP06_PAG01 pages holds 0, the empty value.
        var j = EnCAP06_PAG02();
        Assert.Equal(0, Datos.FindLevel("CAP06_PAG01").GetIdea(0));
        Assert.Equal(0, Datos.FindLevel("CAP06_PAG01B").GetIdea(0));
        j.Jugar("slot R 0", "pick 17");
        // Placing an idea in the slot is what lights the next-page button.
        Assert.True(UI.nextPage.activeSelf);

        // Clicking the filled slot takes 17 back, so the chest and saved playerIdeas return to
        // 16,17. The page's stored idea resets to 0, the label blanks and next hides again,
        // because an empty slot blocks going on.
        j.Jugar("slot R 0");
        Assert.Equal(new[] { 16, 17 }, Cofre);
        Assert.Equal(new[] { 16, 17 }, Datos.playerIdeas);
        Assert.Equal(0, Datos.FindLevel("CAP06_PAG02").GetIdea(0));
        Assert.Equal("", Pantalla.Derecha.botonesIdea[0].texto.text);
        Assert.False(UI.nextPage.activeSelf);
    }

    [Fact]
    public void ConElCofreLlenoElSlotTiemblaYAbreElPanel()
    {
        // Starts at the duel position that DueloTests sets up.
        var j = DueloTests.AlDuelo();
        var slot = Pantalla.Izquierda.botonesIdea[0];
        float giro = 0;
        // Keeps the largest absolute z of the label's rotation quaternion over all frames, so a
        // shake that ends back at rest still leaves giro above zero.
        Sonda.Cada(() => giro = Math.Max(giro, Math.Abs(slot.etiqueta.transform.rotation.z)));

        j.Jugar("slot L 0");
        Assert.True(giro > 0);
        Assert.True(UI.panelDeIdeas.gameObject.activeSelf);
        // The slot keeps idea 6 and the chest stays 6,7,8: with the chest in this state the click
        // opens the panel and moves nothing.
        Assert.Equal(6, slot.currentIdea);
        Assert.Equal(new[] { 6, 7, 8 }, Cofre);
    }

    [Fact]
    public void ColocarIdeaDelPanelLaMuestraYLaRecuerdaLaPagina()
    {
        var j = EnCAP06_PAG02();
        Assert.False(UI.nextPage.activeSelf);

        j.Jugar("slot R 0");
        // Only active options count; the panel names the chest's ideas in chest order, 16 as Help
        // and 17 as Flee.
        Assert.Equal(new[] { "Help", "Flee" }, UI.panelDeIdeas.opciones.Where(o => o.gameObject.activeSelf).Select(o => o.GetComponent<UnityEngine.UI.Text>().text));
        j.Jugar("pick Flee");
        Assert.False(UI.panelDeIdeas.gameObject.activeSelf);
        Assert.Equal("Flee", Pantalla.Derecha.botonesIdea[0].texto.text);
        Assert.Equal(new[] { 16 }, Cofre);
        Assert.Equal(new[] { 16 }, Datos.playerIdeas);
        // The page itself records idea 17 for slot 0, and this record survives the page being
        // rebuilt by prev then next.
        Assert.Equal(17, Datos.FindLevel("CAP06_PAG02").GetIdea(0));
        Assert.True(UI.nextPage.activeSelf);

        j.Jugar("prev", "next");
        Assert.Equal("Flee", Pantalla.Derecha.botonesIdea[0].texto.text);
    }

    /// <summary>
    /// Each row gives the page expected on the right after its command path; the rows differ mainly
    /// in which idea is picked, and that idea picks the page.
    /// </summary>
    [Theory]
    [InlineData("CAP01_PAG02", "chapter 2", "slot R 0", "slot R 1", "next", "slot R 0", "pick 2", "next")]
    [InlineData("CAP01_PAG03", "chapter 2", "slot R 0", "slot R 1", "next", "slot R 0", "pick 3", "next")]
    // Steal carried from CAP03_PAG07 to CAP03_PAG13 before the past is seen
    [InlineData("CAP03_PAG22", "chapter 4", "next", "next", "slot R 0", "next", "next", "next", "slot L 0", "slot R 0", "pick 10", "next",
        "slot L 0", "next", "next", "next", "slot R 0", "pick 11", "next", "next")]
    public void LaIdeaDelSlotDecideLaPagina(string pagina, params string[] camino)
    {
        Partida.Nueva().Jugar(camino);
        Assert.Equal(pagina, Pantalla.Derecha.name);
    }

    /// <summary>
    /// Keeps only the text before the first transparent-colour marker, then strips any remaining
    /// tags. Example: "&lt;b&gt;Hi&lt;/b&gt;&lt;color=#FFFFFF00&gt;there" becomes "Hi".
    /// </summary>
    static string Visible(string t) => Regex.Replace(t.Split("<color=#FFFFFF00>")[0], "<[^>]*>", "");

    [Fact]
    public void SinIdeaMuereYLaPaginaDeMuerteEscribeLetraPorLetra()
    {
        var j = Partida.Nueva().Jugar("chapter 2", "next", "next");
        Assert.Equal("Death Page", Pantalla.Derecha.name);
        var caja = Pantalla.Derecha.textBoxes[0].texto;
        // Angle brackets are removed so the localized message can be compared with what Visible
        // returns.
        string mensaje = Regex.Replace(LocalizationManager.instance.GetLocalizedValue("dead2"), "[<>]", "");
        string antes = Visible(caja.text);
        j.Jugar("wait 0.2");
        string despues = Visible(caja.text);
        // Assert.StartsWith takes the expected start first, so this checks that the full message
        // begins with what is visible so far.
        Assert.StartsWith(despues, mensaje);
        // After 0.2 seconds, one to four more characters are visible. This shows the text
        // appearing letter by letter, not all at once.
        Assert.InRange(despues.Length, antes.Length + 1, antes.Length + 4);

        j.Jugar("wait 10");
        Assert.Equal(mensaje, Visible(caja.text));
        // Going back from the death page returns to CAP01_PAG01 with next enabled again.
        j.Jugar("prev");
        Assert.Equal("CAP01_PAG01", Pantalla.Derecha.name);
        Assert.True(UI.nextPage.activeSelf);
    }

    // What the zoom's picture shows each frame while the zoom runs, and how far the page faded out
    static (List<string> cuadros, List<float> alfas, Func<float> fondo) Mirar(ZoomObject zoom)
    {
        // fondo starts at 1 and only goes down, so a final 0 means the page's first vignette was
        // fully faded on at least one frame.
        var cuadros = new List<string>(); var alfas = new List<float>(); float fondo = 1;
        var pagina = zoom.transform.parent.GetComponent<PageObject>();
        Sonda.Cada(() =>
        {
            // Frames outside the zoom are ignored, so the lists hold only what the zoom itself
            // shows.
            if (!LevelManager.Instance.inZoom) return;
            fondo = Math.Min(fondo, pagina.viñetas[0].color.a);
            // A name is added only when it differs from the last one, so cuadros lists each frame
            // of the zoom once, in order; a missing sprite is stored as null.
            if (cuadros.LastOrDefault() != zoom.defondo[0].sprite?.name) cuadros.Add(zoom.defondo[0].sprite?.name);
            alfas.Add(zoom.defondo[0].color.a);
        });
        // fondo is returned as a closure because the probe keeps changing the captured local after
        // Mirar returns; returning the float would freeze it at 1.
        return (cuadros, alfas, () => fondo);
    }

    [Fact]
    public void ZoomConCuadrosYSinCuadrosLlegaASuPagina()
    {
        var j = Partida.Nueva().Jugar("chapter 3", "next", "next", "next");
        // The count is taken before the zoom so only sounds posted by it are checked.
        int sonidos = AkSoundEngine.log.Count;
        var (cuadros, _, fondo) = Mirar(Pantalla.Derecha.zoomButton[0]);
        j.Jugar("zoom 0");
        Assert.Equal(0, fondo());
        Assert.Equal(new[] { "cap02_pag01_zoom1", "cap02_pag01_zoom2", "cap02_pag01_zoom3" }, cuadros);
        Assert.Equal("CAP02_PAG02", Pantalla.Derecha.name);
        Assert.Contains("Post Event_30 on Musica", AkSoundEngine.log.Skip(sonidos));

        var (sinCuadros, alfas, fondo2) = Mirar(Pantalla.Derecha.zoomButton[0]);
        j.Jugar("zoom 0");
        Assert.Equal(0, fondo2());
        Assert.Equal(new[] { "cap02_pag02_zoom1" }, sinCuadros);
        // A one-frame zoom fades its picture in: the picture shows an alpha below 0.5 and one just
        // under 1 on some frames, not a jump straight to full.
        Assert.Contains(alfas, a => a > 0 && a < 0.5f);
        Assert.Contains(alfas, a => a > 0.9f && a < 1);
        Assert.Equal("CAP02_PAG01", Pantalla.Derecha.name);
        Assert.False(LevelManager.Instance.inZoom);
        Assert.True(UI.nextPage.activeSelf);
    }

    [Fact]
    public void ViajeEnElTiempoFundeElPanelNuevoYLlegaASuPagina()
    {
        // This path places ideas 3 and 2 so that the page reached shows a time button.
        var j = Partida.Nueva().Jugar("chapter 2", "slot R 0", "slot R 1", "next", "slot R 0", "pick 3", "next",
            "slot R 0", "pick 2", "next", "next");
        var tiempo = Pantalla.Derecha.timeButton[0];
        var pagina = Pantalla.Derecha;
        float fondo = 1, nueva = 0;
        // While the fade runs, keeps the lowest alpha of the old page's vignette and the highest
        // alpha of the new panel's vignette.
        Sonda.Cada(() =>
        {
            if (!LevelManager.Instance.inFade) return;
            fondo = Math.Min(fondo, pagina.viñetas[0].color.a);
            nueva = Math.Max(nueva, tiempo.viñetaNueva.color.a);
        });
        int sonidos = AkSoundEngine.log.Count;
        j.Jugar("time 0");
        Assert.Equal(0, fondo);
        Assert.True(nueva > 0.9f);
        Assert.Equal("CAP01_PAG08", Pantalla.Derecha.name);
        Assert.False(LevelManager.Instance.inFade);
        Assert.Contains("Post Event_25 on Musica", AkSoundEngine.log.Skip(sonidos));
    }

    /// <summary>
    /// Each touch toggles the image. Zero or two touches leave the state false with sprite v3 and
    /// lead to PAG05; one touch sets it true with v3b and leads to PAG03.
    /// </summary>
    [Theory]
    [InlineData(0, "cap02_pag02_v3", "CAP02_PAG05")]
    [InlineData(1, "cap02_pag02_v3b", "CAP02_PAG03")]
    [InlineData(2, "cap02_pag02_v3", "CAP02_PAG05")]
    public void ImagenCambiableDeCAP02_PAG02DecideElCamino(int toques, string dibujo, string destino)
    {
        var j = Partida.Nueva().Jugar("chapter 3", "next", "next", "next", "zoom 0");
        for (int i = 0; i < toques; i++) j.Jugar("touch 0");
        Assert.Equal(dibujo, Pantalla.Derecha.viñetas[2].sprite.name);
        Assert.Equal(toques == 1, Datos.FindLevel("CAP02_PAG02").GetStateImage(0));
        j.Jugar("next");
        Assert.Equal(destino, Pantalla.Derecha.name);
    }

    [Theory]
    [InlineData(true, "CAP05_PAG12")]
    [InlineData(false, "CAP05_PAG08")]
    public void LaParedDeCAP05_PAG007DecideAdondeSigue(bool tocar, string destino)
    {
        // This path reaches the first hour of the mine shift, on the right page.
        var j = Partida.Nueva().Jugar("chapter 6", "next", "next", "next", "next", "next");
        // work the first hour wrong: rock 0 the other way round from the rule
        if (Regex.IsMatch(Pantalla.Derecha.viñetas[0].sprite.name, "carbon|hierro|cobre")) j.Jugar("touch 0");
        // These two waits cover the hour and the foreman's check, which ends on CAP05_PAG07.
        j.Jugar("wait 20", "wait 8");
        Assert.Equal("CAP05_PAG07", Pantalla.Derecha.name);
        // Touching the wall sets the saved image state, and that state alone decides the page
        // shown 8 seconds later.
        if (tocar) j.Jugar("touch 0");
        Assert.Equal(tocar, Datos.FindLevel("CAP05_PAG07").GetStateImage(0));
        j.Jugar("wait 8");
        Assert.Equal(destino, Pantalla.Derecha.name);
    }

    [Fact]
    public void CAP06_PAG12CopiaLaIdeaUnaVez()
    {
        // This path reaches CAP06_PAG12 and places 16 in its slot; next then shows CAP06_PAG12B on
        // the left.
        var j = EnCAP06_PAG02().Jugar("slot R 0", "pick 17", "next", "next", "slot R 0", "next", "next", "next", "next",
            "next", "slot R 0", "pick 16", "next");
        // Reaching PAG12B copies idea 16 into its slot and lists 16 in ideasCopiadas.
        Assert.Equal("CAP06_PAG12B", Pantalla.Izquierda.name);
        Assert.Equal(16, Pantalla.Izquierda.botonesIdea[0].currentIdea);
        Assert.Equal(new[] { 16 }, Datos.ideasCopiadas);

        // Going back clears the copy list, and coming forward copies 16 in again.
        j.Jugar("prev");
        Assert.Empty(Datos.ideasCopiadas);
        j.Jugar("next");
        Assert.Equal(16, Pantalla.Izquierda.botonesIdea[0].currentIdea);

        // Once 16 is taken from the slot, a prev/next round trip leaves the slot at 0 in both the
        // button and the saved level. The copy is not made again, and the chest holds 9 and 16.
        j.Jugar("slot L 0", "prev", "next");
        Assert.Equal(0, Pantalla.Izquierda.botonesIdea[0].currentIdea);
        Assert.Equal(0, Datos.FindLevel("CAP06_PAG12B").GetIdea(0));
        Assert.Equal(new[] { 9, 16 }, Cofre);
    }

    [Fact]
    public void MusicaYSonidosSePosteanYMusicMasterFundeALaMuerteYVuelve()
    {
        // The count is taken before the game starts, so posts from starting chapter 2 are
        // included.
        int desde = AkSoundEngine.log.Count;
        var j = Partida.Nueva().Jugar("chapter 2", "slot R 0", "next", "next");
        var posts = AkSoundEngine.log.Skip(desde).ToList();
        Assert.Contains("Post Event_17 on Musica", posts);
        Assert.Contains("Post Event_27 on Musica", posts);
        Assert.Contains("Post Event_6 on Musica", posts);
        Assert.Contains("Post Event_28 on Musica", posts);

        var m = MusicMaster.Instance;
        // The command sends FadeToDeath to MusicMaster. After half a second the death song is
        // playing at a middle volume, and after another second the two tracks have fully swapped.
        j.Jugar("send MusicMaster FadeToDeath", "wait 0.5");
        Assert.True(m.deathSong.isPlaying);
        Assert.InRange(m.deathSong.volume, 0.3f, 0.7f);
        j.Jugar("wait 1");
        Assert.Equal((0f, 1f), (m.music.volume, m.deathSong.volume));
        // ReturnToMainSong reverses the swap within 1.1 seconds.
        j.Jugar("send MusicMaster ReturnToMainSong", "wait 1.1");
        Assert.Equal((1f, 0f), (m.music.volume, m.deathSong.volume));
    }
}
