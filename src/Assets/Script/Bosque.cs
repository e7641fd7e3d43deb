using UnityEngine;
using UnityEngine.UI;

//El bosque de CAP04: la pista y los rasguños que marcan el camino de la estatua
public class Bosque : MonoBehaviour
{
    public DB_Bosque db;
    public Sprite pista;
    public Image rasguño;

    public void Activar(int paso, RectTransform pagina)
    {
        rasguño.transform.SetParent(pagina, false);
        rasguño.sprite = db.rasguños[paso].imagen;
        rasguño.gameObject.SetActive(true);
    }

    public void Desactivar()
    {
        rasguño.gameObject.SetActive(false);
    }
}
