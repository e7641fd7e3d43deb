/*
 * Tests for CAP04's forest maze and CAP05's mine shift. In the forest, each prev or next picks a
 * turn; the steps are saved in caminoKai and decide which page and exit follow. In the mine,
 * Trabajar touches rocks by type and waits until the foreman moves the page on; Reloj.hora counts
 * the hours and changes which rocks are right.
 */
using System.Linq;
using UnityEngine.Analytics;
using Xunit;

// CAP04's forest maze and CAP05's mine shift
public class MinijuegosTests
{
    static GameData Datos => PlayerDataManager.Instance.data;
    static Reloj Reloj => LevelManager.Instance.reloj;

    /// <summary>
    /// Splits a space-separated path into one command per turn.
    /// </summary>
    static void Pasos(Jugador j, string camino) => j.Jugar(camino.Split(' '));

    // chapter 4 with Fight and Look in the chest, on CAP04_PAG04 (its slot empty)
    static Jugador AlCruce() => Partida.Nueva().Jugar("chapter 5", "next", "next", "slot R 0", "next", "next", "slot R 0", "next");

    [Fact]
    public void BosqueGuardaLosPasosMuestraLaPistaYEnviaWoodsAlFinal()
    {
        var j = AlCruce().Jugar("slot R 0", "pick 14", "next", "next", "next", "prev", "next");
        // The steps taken so far are saved as booleans.
        Assert.Equal(new[] { false, true }, Datos.caminoKai);
        Assert.Equal("bosque_pista_salida_izq_izq_der_izq_der", Pantalla.Derecha.viñetas[0].sprite.name);
        Assert.Equal("bosque_paso3_izquierda", Pantalla.Izquierda.viñetas[1].sprite.name);
        Pasos(j, "prev next next");
        Assert.Equal("CAP04_PAG12pista", Pantalla.Derecha.name);      // lost, with the clue
        j.Jugar("next", "slot R 0", "next", "next");                  // Look taken back, no clue
        Assert.Equal("bosque_kai_sin_pista", Pantalla.Derecha.viñetas[0].sprite.name);
        Pasos(j, "prev next prev prev next");                          // the statue
        j.Jugar("slot R 0", "pick 14", "next", "slot R 0", "pick 15", "next", "next", "next", "next", "next", "next", "next");
        // The statue part of the path ends with the sword saved.
        Assert.True(Datos.tieneEspada);
        int desde = Analytics.events.Count;
        Pasos(j, "prev prev next prev next");                          // the way out
        j.Jugar("next", "next", "next");
        Assert.Equal("CAP05", Pantalla.Derecha.name);
        // Single requires exactly one woods event after the exit.
        var woods = Analytics.events.Skip(desde).Single(e => e.name == "woods").parameters;
        Assert.Equal((3, 0, 1), ((int)woods["entradaBosque"], (int)woods["salidaBosque"], (int)woods["damaDePiedra"]));
    }

    [Theory]
    [InlineData("prev prev next prev next", "CAP04_PAG08")]
    [InlineData("prev next prev prev next", "CAP04_PAG13")]
    [InlineData("prev prev next prev prev", "CAP04_PAG12")]
    [InlineData("next next next next next", "CAP04_PAG12")]
    public void LasTresSalidasDelBosque(string camino, string pagina)
    {
        // Two more nexts lead into the maze, where the path's turns begin.
        var j = AlCruce().Jugar("next", "next");
        Pasos(j, camino);
        Assert.Equal(pagina, Pantalla.Derecha.name);
    }

    static Jugador AlTurno() => Partida.Nueva().Jugar("chapter 6", "next", "next", "next", "next", "next");

    /// <summary>
    /// Names of sprite A of each switchable image on the right page, which identify the rocks
    /// shown.
    /// </summary>
    static string[] Rocas() => Pantalla.Derecha.switchImages.Select(s => s.A.name).ToArray();

    // Picks the precious rocks (quartz, amethyst, ruby) or the others, then waits for the foreman
    static void Trabajar(Jugador j, bool preciosas)
    {
        var rocas = Rocas();
        for (int k = 0; k < rocas.Length; k++)
            if (Reloj.db.tipoPiedra.FindIndex(t => t.rocas.Any(r => r.name == rocas[k])) < 3 == preciosas) j.Jugar("touch " + k);
        var hora = LevelManager.Instance.currentLevel;
        while (LevelManager.Instance.currentLevel == hora) j.Jugar("wait 1");
        j.Jugar("wait 1");
    }

    [Fact]
    public void TurnoDeMinaElRelojPasaLasHorasYElCapatazRevisa()
    {
        var j = AlTurno();
        Assert.Equal("CAP05_PAG05", Pantalla.Derecha.name);
        var primeras = Rocas();
        Trabajar(j, true);
        Assert.Equal(1, Reloj.hora);
        Assert.NotEqual(primeras, Rocas());
        // The new hour brings new rocks with every switch reset to off.
        Assert.All(Pantalla.Derecha.switchImages, s => Assert.False(s.GetState()));
        // Hours 1 to 9: precious rocks before hour 5 and the others from hour 5 on. A full correct
        // shift ends on CAP05_PAG11.
        for (int h = 1; h < 10; h++) Trabajar(j, Reloj.hora < 5);
        Assert.Equal("CAP05_PAG11", Pantalla.Derecha.name);
        j.Jugar("next", "next");
        // Starting the next shift goes back to CAP05_PAG05 with the clock at 0.
        Assert.Equal(("CAP05_PAG05", 0), (Pantalla.Derecha.name, Reloj.hora));
        Trabajar(j, false);
        Assert.Equal("CAP05_PAG06", Pantalla.Derecha.name);
    }

    [Theory]
    [InlineData(4, true, "CAP05_PAG05")]
    [InlineData(4, false, "CAP05_PAG06")]
    [InlineData(5, true, "CAP05_PAG06")]
    [InlineData(5, false, "CAP05_PAG05")]
    public void CapatazAntesYDespuesDeLaHoraCinco(int hora, bool preciosas, string pagina)
    {
        var j = AlTurno();
        // Setting the hour directly shows the rule flipping: at hour 4 precious rocks pass and
        // return to PAG05, while at hour 5 only the other rocks pass.
        Reloj.hora = hora;
        Trabajar(j, preciosas);
        Assert.Equal(pagina, Pantalla.Derecha.name);
    }
}
