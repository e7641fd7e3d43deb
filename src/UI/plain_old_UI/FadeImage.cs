/*
 * While enabled, listens for the FadeIn and FadeOut events and ramps this Image's alpha over
 * fadeTime seconds, copying each alpha to the optional slot. Only the fade-out reports completion,
 * by triggering EndFade.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FadeImage : MonoBehaviour {
    private Image imagen;
    public float fadeTime;

    public IdeaButtonObject slot;

    /// <summary>
    /// Yielding this waits one frame, like yielding null.
    /// </summary>
    private YieldInstruction fadeInstruction = new YieldInstruction();

    void OnEnable() {
        EventManager.StartListening("FadeIn", FadeIn);
        EventManager.StartListening("FadeOut", FadeOut);

        if(imagen == null) {
            imagen = GetComponent<Image>();
        }
    }

    void OnDisable() {
        EventManager.StopListening("FadeIn", FadeIn);
        EventManager.StopListening("FadeOut", FadeOut);
    }

    private void FadeOut() {
        StartCoroutine(FadeOut(imagen));
    }

    private void FadeIn() {
        StartCoroutine(FadeIn(imagen));
    }

    private IEnumerator FadeOut(Image image) {
        float elapsedTime = 0.0f;
        Color c = image.color;

        // With fadeTime zero or less the loop is skipped, the color is untouched, and EndFade
        // fires at once.
        while (elapsedTime < fadeTime) {
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;

            // Example: fadeTime 0.5 and 0.2 s elapsed give alpha 1 - 0.4 = 0.6; Clamp01 makes the
            // last frame land exactly on 0.
            c.a = 1.0f - Mathf.Clamp01(elapsedTime / fadeTime);
            if(slot != null) {
                slot.SetFade(c.a);
            }
            image.color = c;
        }

        EventManager.TriggerEvent("EndFade");
    }

    private IEnumerator FadeIn(Image image) {
        float elapsedTime = 0.0f;
        Color c = image.color;

        while (elapsedTime < fadeTime) {
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;

            c.a = Mathf.Clamp01(elapsedTime / fadeTime);

            if(slot != null) {
                slot.SetFade(c.a);
            }
            image.color = c;
        }
    }
}
