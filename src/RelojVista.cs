/*
 * Clock view whose Switch shows or hides hand and background together.
 */
using UnityEngine;
using UnityEngine.UI;
public class RelojVista : MonoBehaviour
{
    public Image agujaH,bckg;
    public void Switch(bool valor)
    {
        agujaH.enabled = valor;
        bckg.enabled = valor;
    }
}
