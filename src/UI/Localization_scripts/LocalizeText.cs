/*
 * Fills the Text on this GameObject with the localized value for key, or clears both key and text.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizeText : MonoBehaviour
{
    public string key;

    public void SetUp()
    {
        Text text = GetComponent<Text>();
        text.text = LocalizationManager.instance.GetLocalizedValue(key);
    }

    public void Clear()
    {
        key = null;
        Text text = GetComponent<Text>();
        text.text = string.Empty;
    }
}
