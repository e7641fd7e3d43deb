using UnityEngine;
using UnityEngine.UI;

//Los bordes de las paginas, uno por capitulo (0 la portada)
public class BordesManager : MonoBehaviour
{
    public Sprite[] bordes;
    public Image[] marcos;
    private int actual;

    /// <summary>
    /// capitulo indexes bordes, so it must stay below bordes.Length. NextBorder past the last
    /// border throws.
    /// </summary>
    public void SetBordes(int capitulo)
    {
        actual = capitulo;
        foreach (Image marco in marcos)
        {
            marco.sprite = bordes[capitulo];
        }
    }

    public void RestartBordes()
    {
        SetBordes(0);
    }

    public void NextBorder()
    {
        SetBordes(actual + 1);
    }
}
