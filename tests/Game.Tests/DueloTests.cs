/*
 * Plays CAP02's card duel through Jugador commands. AlDuelo reaches the first turn with techniques
 * in the chest. Each test then fills the left slot with a card, turns the page, and reads the page
 * name, turno, card sprites and lit flames.
 */
using System.Linq;
using Xunit;

public class DueloTests
{
    // CAP02 up to the duel's first turn, the first `tecnicas` techniques of CAP02_PAG10 taken into the chest
    public static Jugador AlDuelo(int tecnicas = 3) =>
        Partida.Nueva().Jugar("chapter 3", "next", "next", "next", "zoom 0", "touch 0", "next", "next", "slot R 0", "next",
            "slot R 0", "pick 5", "next", "next").Jugar(Enumerable.Range(0, tecnicas).Select(i => "slot R " + i).Append("next").ToArray());

    static GameData.JugadorDeCartas Duelo => PlayerDataManager.Instance.data.jugadorDeCartas;
    static Cartas Cartero => LevelManager.Instance.cartero;
    static int Llamas => Cartero.llamas.Count(l => l.gameObject.activeInHierarchy);

    [Fact]
    public void TresTurnosConEmpateGananElDueloYSigueACAP03()
    {
        var j = AlDuelo();
        Assert.Equal("CAP02_PAG11", Pantalla.Derecha.name);
        // AlDuelo leaves idea 6 in the left page's slot.
        Assert.Equal(6, Pantalla.Izquierda.botonesIdea[0].currentIdea);

        j.Jugar("slot L 0", "pick Grass", "next");
        Assert.Equal("CAP02_PAG13empate", Pantalla.Derecha.name);
        // A draw replays the turn: the book is back on PAG11 with turno still 0, and the slot now
        // holds idea 8.
        j.Jugar("next");
        Assert.Equal(("CAP02_PAG11", 0), (Pantalla.Derecha.name, Duelo.turno));
        Assert.Equal(8, Pantalla.Izquierda.botonesIdea[0].currentIdea);

        // Fire beats the rival's Grass, so the win page shows both cards and lights one flame.
        j.Jugar("slot L 0", "pick Fire", "next");
        Assert.Equal("CAP02_PAG13_ganaKai", Pantalla.Derecha.name);
        Assert.Equal(("carta_fuego", "carta_planta"), (Cartero.cartaKai.sprite.name, Cartero.cartaRival.sprite.name));
        Assert.Equal(1, Llamas);
        // Four more nexts, with no new pick, pass two turns and reach turno 2 with three flames
        // lit.
        j.Jugar("next", "next", "next", "next");
        Assert.Equal(("CAP02_PAG13_ganaKai", 2), (Pantalla.Derecha.name, Duelo.turno));
        Assert.Equal(3, Llamas);

        // After the third win the flames go out and two more pages lead into CAP03.
        j.Jugar("next");
        Assert.Equal("CAP02_PAG15", Pantalla.Derecha.name);
        Assert.Equal(0, Llamas);
        j.Jugar("next");
        Assert.Equal("CAP02_PAG16", Pantalla.Derecha.name);
        j.Jugar("next");
        Assert.IsType<CAP03>(LevelManager.Instance.currentLevel);
    }

    [Fact]
    public void PerderElUltimoTurnoLlevaALaPaginaDeMuerte()
    {
        // Two pairs of nexts skip to turno 2, where Fire loses to the rival's Water.
        var j = AlDuelo().Jugar("next", "next", "next", "next", "slot L 0", "pick Fire", "next");
        Assert.Equal("CAP02_PAG13perdiste", Pantalla.Derecha.name);
        j.Jugar("next");
        Assert.Equal("CAP02_PAG14", Pantalla.Derecha.name);
        // The death page comes only after five seconds of run time, and its first text box carries
        // the dead9 text.
        j.Jugar("next", "wait 5");
        Assert.Equal("Death Page", Pantalla.Derecha.name);
        Assert.Contains(LocalizationManager.instance.GetLocalizedValue("dead9"), Pantalla.Derecha.textBoxes[0].texto.text);
    }

    [Fact]
    public void TresGolpesALaMesaMuestranLaCartaDelRival()
    {
        var j = AlDuelo(2).Jugar("slot L 0", "next", "next", "next", "next");
        Assert.False(Cartero.reflejo.gameObject.activeInHierarchy);
        // Two more nexts bring golpesMesaTemplo to 3, which shows the rival's Grass card in the
        // reflection; next stays refused until a card is picked.
        j.Jugar("next", "next");
        Assert.Equal(3, Duelo.golpesMesaTemplo);
        Assert.True(Cartero.reflejo.gameObject.activeInHierarchy);
        Assert.Equal("carta_planta", Cartero.reflejo.sprite.name);
        Assert.StartsWith("refused", j.Ejecutar("next"));

        j.Jugar("slot L 0", "pick Water");
        Assert.True(UIManager.Instance.nextPage.activeSelf);
    }

    // The rival plays Grass, Fire, Water; Water beats Fire, Fire beats Grass, Grass beats Water
    [Theory]
    [InlineData(0, "Fire", "CAP02_PAG13_ganaKai")]
    [InlineData(0, "Water", "CAP02_PAG13perdiste")]
    [InlineData(0, "Grass", "CAP02_PAG13empate")]
    [InlineData(1, "Water", "CAP02_PAG13_ganaKai")]
    [InlineData(1, "Grass", "CAP02_PAG13perdiste")]
    [InlineData(1, "Fire", "CAP02_PAG13empate")]
    [InlineData(2, "Grass", "CAP02_PAG13_ganaKai")]
    [InlineData(2, "Fire", "CAP02_PAG13perdiste")]
    [InlineData(2, "Water", "CAP02_PAG13empate")]
    public void CartaDeKaiContraLaDelRival(int turno, string tecnica, string resultado)
    {
        var j = AlDuelo();
        // Each pair of nexts passes one turn without a pick. For example, turno 1 with Water wins,
        // since Water beats the rival's Fire.
        for (int t = 0; t < turno; t++) j.Jugar("next", "next");
        j.Jugar("slot L 0", "pick " + tecnica, "next");
        Assert.Equal((resultado, turno), (Pantalla.Derecha.name, Duelo.turno));
        Assert.Equal("carta_" + new[] { "planta", "fuego", "agua" }[turno], Cartero.cartaRival.sprite.name);
    }
}
