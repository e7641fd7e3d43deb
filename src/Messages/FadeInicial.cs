/*
 * Intro fade: Go fades imagen from its alpha to clear while bk goes from clear to opaque over
 * fadeTime seconds, then shows the UI next button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FadeInicial : MonoBehaviour
{
    public Image imagen;
    public Image bk;
    public float fadeTime;

    private YieldInstruction fadeInstruction = new YieldInstruction();

    public void Go()
    {
        StartCoroutine("FadeOut");
    }

    IEnumerator FadeOut()
    {
        float elapsedTime = 0.0f;

        // Colors are copied once, so only alpha changes and the other channels keep their starting
        // values.
        Color c = imagen.color;
        Color c2 = bk.color;

        // If fadeTime is 0 or less the loop never runs, both alphas stay unchanged, and the next
        // button is shown at once.
        while (elapsedTime < fadeTime)
        {
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;

            c.a = 1f - Mathf.Clamp01(elapsedTime / fadeTime);
            c2.a = Mathf.Clamp01(elapsedTime / fadeTime);
            imagen.color = c;
            bk.color = c2;
        }

        Singleton<UIManager>.Instance.SetNextButton(true);
    }
}
