/*
 * Toggles this Text's visibility on each Fade event: visible text fades out over fadeTime seconds,
 * and fully transparent text fades in.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FadeText : MonoBehaviour {
    private Text texto;
    public float fadeTime;

    private YieldInstruction fadeInstruction = new YieldInstruction();

    void OnEnable() {
        EventManager.StartListening("Fade", Fade);
        if (texto == null) {
            texto = GetComponent<Text>();
        }
    }

    void OnDisable() {
        EventManager.StopListening("Fade", Fade);
    }

    private void Fade() {
        // Any alpha above zero counts as visible, including a fade still in progress.
        if(texto.color.a > 0f) {
            StartCoroutine(FadeOut(texto));
        }
        else {
            StartCoroutine(FadeIn(texto));
        }

    }

    private IEnumerator FadeOut(Text image) {
        float elapsedTime = 0.0f;
        Color c = image.color;

        while (elapsedTime < fadeTime) {
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;

            // The ramp starts from 1 whatever the current alpha, so text at 0.3 jumps to near full
            // on the first frame before fading.
            c.a = 1.0f - Mathf.Clamp01(elapsedTime / fadeTime);

            image.color = c;
        }
    }

    private IEnumerator FadeIn(Text image) {
        float elapsedTime = 0.0f;
        Color c = image.color;

        while (elapsedTime < fadeTime) {
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;

            // Clamp01 stops the last frame from overshooting 1.
            c.a = Mathf.Clamp01(elapsedTime / fadeTime);
            image.color = c;
        }
    }
}
