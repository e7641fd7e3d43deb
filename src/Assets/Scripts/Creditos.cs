/*
 * Sets up the localized credits text each time the object is enabled.
 */
using UnityEngine;

public class Creditos : MonoBehaviour
{
    public LocalizeText texto;

    void OnEnable()
    {
        texto.SetUp();
    }
}
