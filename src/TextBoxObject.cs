/*
 * References that PageObject.SetPage fills: text, background image and localized-text component.
 */
using UnityEngine;
using UnityEngine.UI;
public class TextBoxObject : MonoBehaviour
{
    public Text texto;
    public Image background;
    public LocalizeText textoLocalizado;
    
}
