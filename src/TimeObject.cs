/*
 * Clickable time-travel panel. Hovering tints it only when isSpecial is set. A click then shows
 * the frame and passes the panel to LevelManager.TravelInTime. Efecto fades viñetaNueva in over
 * viñetaVieja, then calls TravelPartFinal and hides the frame. PageObject.SetPage fills both
 * sprites, sets isSpecial and starts viñetaNueva fully transparent, so the fade reveals it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Se trata del objeto gatillador del sistema de viaje en el tiempo
/// debe contener las dos viñetas, juegos de colores y sonidos
/// </summary>
public class TimeObject : MonoBehaviour
{
    public Image sourceImage;
    public Image marco;
    public Image viñetaNueva;
    public Image viñetaVieja;
    public Image relojAnim;
    public Color colorON, colorOFF, colorSpecial;
    public bool isSpecial;
    private YieldInstruction fadeInstruction = new YieldInstruction();
    public float fadeTime;
    // Start is called before the first frame update
    public void Start()
    {
        sourceImage.color = colorOFF;
        marco.gameObject.SetActive(false);
    }

    public void ClickPanel()
    {
        if (isSpecial)
        {
            marco.gameObject.SetActive(true);
            Singleton<LevelManager>.Instance.TravelInTime(this);
        }
    }

    public void OverPanel()
    {
        if (isSpecial)
        {
            sourceImage.color = colorON;
        }
    }
    /// <summary>
    /// Leaving restores colorOFF even when isSpecial is false.
    /// </summary>
    public void ExitOverPanel()
    {
        sourceImage.color = colorOFF;
    }

    public void Efecto()
    {
        StartCoroutine("FadeIn", viñetaNueva);
        Singleton<Vfx>.Instance.Time(transform.position);
    }

    /// <summary>
    /// Alpha rises linearly from 0 to 1 over fadeTime; with fadeTime 2, after 0.5 s alpha is 0.25.
    /// A fadeTime of zero or less skips the loop.
    /// </summary>
    IEnumerator FadeIn(Image image)
    {
        float elapsedTime = 0.0f;
        Color c = image.color;
        Vector3 v =Vector3.zero;

        while (elapsedTime < fadeTime)
        {
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;
            c.a = Mathf.Clamp01(elapsedTime / fadeTime);
            v.z = (c.a * 360f);
            image.color = c;

        }
        Singleton<LevelManager>.Instance.TravelPartFinal();
        marco.gameObject.SetActive(false);
    }

}
