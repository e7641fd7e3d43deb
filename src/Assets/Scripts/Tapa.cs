/*
 * Move turns the cover to 180 degrees about Y over tiempo seconds, with Clamp01 holding the last
 * frame at 180, then turns the page buttons back on; a zero tiempo skips the turning.
 */
using System.Collections;
using UnityEngine;

//La tapa dura: al terminar de abrirse vuelven los botones
public class Tapa : MonoBehaviour
{
    public float tiempo;

    public void Move()
    {
        StartCoroutine(Abrir());
    }

    IEnumerator Abrir()
    {
        float elapsedTime = 0.0f;
        while (elapsedTime < tiempo)
        {
            elapsedTime += Time.deltaTime;
            transform.localRotation = Quaternion.Euler(new Vector3(0, 180f * Mathf.Clamp01(elapsedTime / tiempo), 0));
            yield return null;
        }
        Singleton<UIManager>.Instance.SetNextButton(true);
        Singleton<UIManager>.Instance.SetPrevButton(true);
    }
}
