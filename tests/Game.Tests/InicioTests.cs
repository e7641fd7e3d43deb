using System.IO;
using System.Linq;
using UnityEngine.Analytics;
using Xunit;

public class InicioTests
{
    [Fact]
    public void PrimeraVezSigueElIdiomaDelSistemaGuardaYEncenderSiguiente()
    {
        Partida.Nueva("es_ES");
        Assert.True(File.Exists(Path.Combine(Partida.Carpeta, "lta.lta")));
        Assert.Equal(1, PlayerDataManager.Instance.data.lenguaje);
        Assert.Equal("Portada", LevelManager.Instance.currentLevel.name);
        Assert.True(UIManager.Instance.nextPage.activeSelf);
        Assert.Contains(Analytics.events, e => e.name == "level_start" && (int)e.parameters["level_index"] == 1);
        Assert.Equal("Pulsa Siguiente para empezar.", Pantalla.Derecha.textBoxes[0].texto.text);
    }

    [Fact]
    public void SinPartidaGuardadaLoadDevuelveFalsoYDatosNuevos()
    {
        Partida.Nueva();
        File.Delete(Path.Combine(Partida.Carpeta, "lta.lta"));
        PlayerDataManager.Instance.data.currentChapter = 4;
        Assert.False(PlayerDataManager.Instance.Load());
        Assert.Equal(0, PlayerDataManager.Instance.data.currentChapter);
    }
}
