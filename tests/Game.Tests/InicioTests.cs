/*
 * Tests for startup, loading and saving, localized text, the exit panel, click feedback,
 * EventManager and the visited-level record. Partida.Nueva sets the save folder and the LANG
 * variable before the game starts. The tests then check which language and chapter the game picks,
 * from the system language or from a save file "lta.lta" written beforehand. The last two tests
 * call EventManager and GameData directly, without the command driver.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Events;
using Xunit;

public class InicioTests
{
    [Theory]
    [InlineData("es_ES", 1, "Pulsa Siguiente para empezar.")]
    [InlineData("en_US", 0, "Click Next to begin.")]
    public void PrimeraVezSigueElIdiomaDelSistemaGuardaYEncenderSiguiente(string lang, int lenguaje, string portada)
    {
        // Analytics events accumulate, so only events after this count are searched.
        int eventos = Analytics.events.Count;
        // The system language picks the language index: es_ES gives 1 and en_US gives 0 in these
        // rows.
        Partida.Nueva(lang);
        // A first start writes the save file at once.
        Assert.True(File.Exists(Path.Combine(Partida.Carpeta, "lta.lta")));
        Assert.Equal(lenguaje, PlayerDataManager.Instance.data.lenguaje);
        Assert.Equal("Portada", LevelManager.Instance.currentLevel.name);
        Assert.Equal(0, LevelManager.Instance.fadeInicial.imagen.color.a);
        Assert.True(UIManager.Instance.nextPage.activeSelf);
        Assert.Contains(Analytics.events.Skip(eventos), e => e.name == "level_start" && (int)e.parameters["level_index"] == 1);
        Assert.Equal(portada, Pantalla.Derecha.textBoxes[0].texto.text);
    }

    [Fact]
    public void SinPartidaGuardadaLoadDevuelveFalsoYDatosNuevos()
    {
        Partida.Nueva();
        // The save file is deleted and the in-memory chapter changed, so Load has no file and must
        // reset the data; chapter 4 falling back to 0 proves the reset.
        File.Delete(Path.Combine(Partida.Carpeta, "lta.lta"));
        PlayerDataManager.Instance.data.currentChapter = 4;
        Assert.False(PlayerDataManager.Instance.Load());
        Assert.Equal(0, PlayerDataManager.Instance.data.currentChapter);
    }

    [Fact]
    public void PartidaGuardadaAbreSuCapituloEnSuIdiomaYVolumen()
    {
        int sonidos = AkSoundEngine.log.Count, eventos = Analytics.events.Count;
        // The callback runs after the folder is set but before the game starts, so the save
        // written here is the one the game loads.
        Partida.Nueva("en_US", carpeta =>
        {
            // A separate PlayerDataManager on its own GameObject is used only to write the file.
            var guardado = new GameObject("Guardado").AddComponent<PlayerDataManager>();
            // lenguaje 1 wins over LANG en_US, so the chapter title shows in Spanish; volume 42 is
            // sent to the sound engine as the master volume value.
            guardado.data = new GameData { currentChapter = 2, maxChapter = 2, lenguaje = 1, volume = 42 };
            guardado.Save();
        });
        Assert.Equal("CAP02", Pantalla.Derecha.name);
        Assert.Equal("Capítulo 2", Pantalla.Derecha.textBoxes[0].texto.text);
        Assert.Contains("RTPC Set_Volume_Master = 42", AkSoundEngine.log.Skip(sonidos));
        // Loading a saved game at chapter 2 posts no level_start event.
        Assert.DoesNotContain(Analytics.events.Skip(eventos), e => e.name == "level_start");
    }

    [Theory]
    [InlineData("en_US", "Kai sets out, carrying nothing but his ideas.", "Click an idea to keep it; click an empty slot to place one.", "Grab", "Kai paid no attention to the chest he found and went on his way. Had he grabbed the chest  he")]
    [InlineData("es_ES", "Kai se pone en camino sin más que sus ideas.", "Pulsa una idea para guardarla; pulsa un espacio vacío para colocar una.", "Agarrar", "Kai no le dio importancia al cofre que encontró y siguió su camino. Si hubiera agarrado el cofre  no")]
    public void TextosPalabrasYMuerteEnElIdiomaCargado(string lang, string intro, string texto, string palabra, string muerte)
    {
        var j = Partida.Nueva(lang).Jugar("next", "next");
        // Two next commands bring the intro text up in the loaded language.
        Assert.Contains("intro: " + intro, Pantalla.Texto());
        j.Jugar("next", "next", "next");
        Assert.Equal(texto, Pantalla.Izquierda.textBoxes[0].texto.text);
        Assert.Equal(palabra, Pantalla.Izquierda.botonesIdea[0].texto.text);
        // Waiting 20 seconds without placing an idea leads to the death page, whose text is also
        // localized.
        j.Jugar("next", "wait 20");
        Assert.Equal("Death Page", LevelManager.Instance.currentLevel.name);
        Assert.Contains("text: " + muerte, Pantalla.Texto());
    }

    [Fact]
    public void ClaveQueFaltaMuestraAviso()
    {
        Partida.Nueva();
        // A missing key returns this fixed text, spelled exactly as shown, instead of failing.
        Assert.Equal("Localozation Key Not Found", LocalizationManager.instance.GetLocalizedValue("clave_que_no_existe"));
    }

    [Fact]
    public void EscapeAbreYCierraLaSalidaYSalirEnviaElTiempoYTermina()
    {
        bool termino = false;
        Action alSalir = () => termino = true;
        // The handler is removed in finally, so later tests in the same process are not affected
        // by it.
        Application.quitting += alSalir;
        try
        {
            var j = Partida.Nueva().Jugar("key escape");
            Assert.True(UIManager.Instance.exitPanel.activeSelf);
            j.Jugar("key escape");
            Assert.False(UIManager.Instance.exitPanel.activeSelf);
            // While the exit panel is closed, the exit command is refused rather than run.
            Assert.StartsWith("refused", j.Ejecutar("exit"));
            int eventos = Analytics.events.Count;
            j.Jugar("key escape", "exit");
            // Quitting sends a TiempoDeJuego event with a positive play time before the app quits.
            Assert.Contains(Analytics.events.Skip(eventos), e => e.name == "TiempoDeJuego" && (long)e.parameters["tiempo"] > 0);
            Assert.True(termino);
        }
        finally { Application.quitting -= alSalir; }
    }

    [Fact]
    public void ClicEnLaPantallaAnimaLasLucesSalvoConElPanelDeIdeas()
    {
        var j = Partida.Nueva().Jugar("next", "next", "next", "next", "next", "wait 2", "click");
        var ui = UIManager.Instance;
        var luz = ui.nextPage.transform.GetChild(0).GetComponent<Animator>();
        // True while the light is in its Animate state and has not finished one play-through.
        bool Animando() => luz.GetCurrentAnimatorStateInfo(0).IsName("Animate") && luz.GetCurrentAnimatorStateInfo(0).normalizedTime < 1;
        Assert.True(Animando());
        // Right after the click the first animation is switched off, and it is back on two seconds
        // later.
        Assert.False(ui.animationManager.animaciones[0].enabled);
        j.Jugar("wait 2");
        Assert.True(ui.animationManager.animaciones[0].enabled);
        // With the idea panel open, a click does not start the light.
        j.Jugar("slot R 0", "click");
        Assert.True(ui.panelDeIdeas.gameObject.activeSelf);
        Assert.False(Animando());
        Assert.True(ui.animationManager.animaciones[0].enabled);
    }

    [Fact]
    public void QuienDejaDeEscucharEnSuEventoNoSaltaAlSiguiente()
    {
        int a = 0, b = 0;
        UnityAction fa = null, fb = () => b++;
        // fa removes itself during its first call.
        fa = () => { a++; EventManager.StopListening("Prueba", fa); };
        EventManager.StartListening("Prueba", fa);
        EventManager.StartListening("Prueba", fb);
        EventManager.TriggerEvent("Prueba");
        EventManager.TriggerEvent("Prueba");
        EventManager.StopListening("Prueba", fb);
        // a is 1 because fa left after one call; b is 2 because fb was still called on the same
        // trigger in which fa removed itself.
        Assert.Equal((1, 2), (a, b));
    }

    [Fact]
    public void NivelVisitadoGuardaIdeasEInterruptoresDeLaPrimeraVez()
    {
        var datos = new GameData();
        var botones = new List<SerializableIdeaBtnData> { new SerializableIdeaBtnData { id = 2 }, new SerializableIdeaBtnData { id = 3 } };
        var interruptores = new List<SerializableSwitcheableImage> { new SerializableSwitcheableImage() };
        // The first visit copies the button ids and switch states into the level record.
        datos.AddLevelVisited("CAP01", botones, interruptores);
        var visto = datos.FindLevel("CAP01");
        Assert.Equal((2, 3, false), (visto.GetIdea(0), visto.GetIdea(1), visto.GetStateImage(0)));
        visto.RemoveIdea(0);
        visto.SetStateImage(0, true);
        // A second visit to the same level adds no entry and keeps the changed values (0, 3, true)
        // instead of copying the buttons again.
        datos.AddLevelVisited("CAP01", botones, interruptores);
        Assert.Single(datos.levelsVisited);
        Assert.Equal((0, 3, true), (visto.GetIdea(0), visto.GetIdea(1), visto.GetStateImage(0)));
        Assert.False(datos.IsLevelVisited("CAP02"));
    }
}
