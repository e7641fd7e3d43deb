/*
 * Shows the card duel on a page: each image is first moved under the page passed in, then shown or
 * hidden. A card shows only when its value is not None, and that value is its index into cartas;
 * UpdateLlamas shows one flame per turn Kai has won. Reiniciar hides everything.
 */
using UnityEngine;
using UnityEngine.UI;

//Las imagenes del duelo de cartas sobre la pagina
public class Cartas : MonoBehaviour
{
    public Sprite[] cartas;//Fuego, Agua y Planta
    public Image reflejo, cartaKai, cartaRival;
    public Image[] llamas;

    public void ActivarReflejo(int carta, Transform pagina)
    {
        Mostrar(reflejo, carta, pagina);
    }

    public void ClearReflejo()
    {
        reflejo.gameObject.SetActive(false);
    }

    public void UpdateResultado(int kai, int rival, Transform pagina)
    {
        Mostrar(cartaKai, kai, pagina);
        Mostrar(cartaRival, rival, pagina);
    }

    public void ClearResultado()
    {
        cartaKai.gameObject.SetActive(false);
        cartaRival.gameObject.SetActive(false);
    }

    //Una llama por cada turno que Kai lleva ganado
    public void UpdateLlamas(Transform pagina)
    {
        GameData.JugadorDeCartas jugador = Singleton<PlayerDataManager>.Instance.data.jugadorDeCartas;
        int ganados = 0;
        // Counts turns 0 through turno inclusive; with turno 1, a win in turn 0 and a loss in turn
        // 1 show one flame.
        for (int t = 0; t <= jugador.turno; t++)
        {
            if (CardRival.Gana(jugador.cartasKai[t], jugador.cartasRival[t])) ganados++;
        }
        for (int i = 0; i < llamas.Length; i++)
        {
            llamas[i].transform.SetParent(pagina, false);
            llamas[i].gameObject.SetActive(i < ganados);
        }
    }

    public void ClearLLamas()
    {
        foreach (Image llama in llamas)
        {
            llama.gameObject.SetActive(false);
        }
    }

    public void Reiniciar()
    {
        ClearReflejo();
        ClearResultado();
        ClearLLamas();
    }

    private void Mostrar(Image imagen, int carta, Transform pagina)
    {
        imagen.transform.SetParent(pagina, false);
        imagen.gameObject.SetActive(carta != (int)GameData.CardType.None);
        if (carta != (int)GameData.CardType.None) imagen.sprite = cartas[carta];
    }
}
