/*
 * Empties the mensaje label's text on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomSystem : MonoBehaviour
{
    public Text mensaje;

    public void ClearLogMessage()
    {
        mensaje.text = string.Empty;
    }
}
