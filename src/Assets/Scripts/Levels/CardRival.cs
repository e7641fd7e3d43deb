using UnityEngine;

//Reglas del duelo de cartas: el Agua gana al Fuego, el Fuego a la Planta y la Planta al Agua
public static class CardRival
{
    //El rival juega Planta, Fuego y Agua en los turnos 0, 1 y 2
    private static GameData.CardType[] rival = { GameData.CardType.Grass, GameData.CardType.Fire, GameData.CardType.Water };

    private static GameData Data
    {
        get { return Singleton<PlayerDataManager>.Instance.data; }
    }

    //La tecnica del slot de la pagina izquierda: las ideas 6, 7 y 8 son Fuego, Agua y Planta
    private static GameData.CardType CartaDeKai()
    {
        int idea = Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper - 1].Back.GetComponent<PageObject>().botonesIdea[0].currentIdea;
        int carta = System.Array.IndexOf(Data.jugadorDeCartas.primeraVezIdea, idea);
        return carta < 0 ? GameData.CardType.None : (GameData.CardType)carta;
    }

    public static bool Gana(GameData.CardType kai, GameData.CardType otro)
    {
        return (kai == GameData.CardType.Water && otro == GameData.CardType.Fire)
            || (kai == GameData.CardType.Fire && otro == GameData.CardType.Grass)
            || (kai == GameData.CardType.Grass && otro == GameData.CardType.Water);
    }

    public static void UpdateHistorial()
    {
        Data.jugadorDeCartas.historial[Data.jugadorDeCartas.indexHistorial] = CartaDeKai();
    }

    public static void UpdateCartasKai()
    {
        Data.jugadorDeCartas.cartasKai[Data.jugadorDeCartas.turno] = CartaDeKai();
    }

    public static void UpdateCartasRival()
    {
        Data.jugadorDeCartas.cartasRival[Data.jugadorDeCartas.turno] = rival[Data.jugadorDeCartas.turno];
    }

    public static bool EsEmpate()
    {
        return Data.jugadorDeCartas.cartasKai[Data.jugadorDeCartas.turno] == Data.jugadorDeCartas.cartasRival[Data.jugadorDeCartas.turno];
    }

    public static void ActualizarGanador()
    {
        Data.jugadorDeCartas.ganaKai = Gana(Data.jugadorDeCartas.cartasKai[Data.jugadorDeCartas.turno], Data.jugadorDeCartas.cartasRival[Data.jugadorDeCartas.turno]);
    }
}
