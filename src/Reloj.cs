using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Esto es el reloj-mundo que tiene posibles composiciones
/// y también es el encargado de inicializar la página según la requiera
/// </summary>
public class Reloj : MonoBehaviour
{
    /// <summary>
    /// hora indexes initialH, so initialH needs an entry for every hour reached. Clean sets hora
    /// back to 0.
    /// </summary>
    public int hora; //Aqui almaceno la hora actual
    public int[] initialH; //Angulos iniciales de agujas
    public DB_Rocks db;//El repositorio de imagenes para trabajar
    public RelojVista original, copia;//primer y ultima aguja
    public float duracionHora;
    public bool isPaused;
    [SerializeField]
    private float elapsedTime;
    private YieldInstruction fadeInstruction = new YieldInstruction();

    /// <summary>
    /// Resetea todo lo relacionado con el reloj
    /// de manera que quede en cero como el primer inicio
    /// </summary>
    public void Clean()
    {
        hora = 0;
        copia.transform.SetParent(this.transform);
        original.transform.SetParent(this.transform);
        copia.Switch(false);
        original.Switch(false);
        copia.gameObject.SetActive(false);
        original.gameObject.SetActive(false);
        isPaused = false;
    }

    public void SetClock(PageObject pag)
    {
        // From the second hour on, copia takes the previous pose and stays on the old parent. It
        // has to copy before original is moved.
        if (hora > 0)
        {
            copia.gameObject.SetActive(true);
            copia.transform.SetParent(original.transform.parent);
            copia.GetComponent<Image>().rectTransform.localPosition =
                original.GetComponent<Image>().rectTransform.localPosition;
            copia.GetComponent<Image>().rectTransform.sizeDelta =
                original.GetComponent<Image>().rectTransform.sizeDelta;
            copia.agujaH.rectTransform.localRotation =
                original.agujaH.rectTransform.localRotation;
            copia.Switch(true);
        }

        original.gameObject.SetActive(true);
        // The clock goes into viñeta 1, so the page needs at least two viñetas.
        original.transform.SetParent(pag.viñetas[1].rectTransform);
        original.GetComponent<Image>().rectTransform.localPosition =
            Vector2.zero;
        original.GetComponent<Image>().rectTransform.sizeDelta =
            pag.viñetas[1].rectTransform.sizeDelta;
        original.agujaH.rectTransform.localRotation =
            Quaternion.Euler(new Vector3(0, 0, initialH[hora]));
        original.Switch(true);
    }

    public void Stop()
    {
        // Stopping Move here also means the hour does not advance.
        StopAllCoroutines();
        isPaused = true;
    }
    public void Init(bool withMove)
    {
        isPaused = false;
        elapsedTime = 0;
        // Any running Move is stopped first so that only one advances the hour. The name string
        // must match the Move method.
        StopAllCoroutines();
        StartCoroutine("Move",withMove);
    }
    /// <summary>
    /// Llamo a la función de rotar la cual durará lo establecido
    /// de esta manera se mantiene el control del tiempo en el juego
    /// al final, si no está pausado, incrementa la hora y avanza
    /// </summary>
    /// <param name="tieneAgujas"></param>
    /// <returns></returns>
    IEnumerator Move(bool tieneAgujas)
    {
        float fadeTime = duracionHora;
        if (tieneAgujas)
        {
            while (elapsedTime < fadeTime)
            {
                elapsedTime += Time.deltaTime;
                float d = Mathf.Clamp01(elapsedTime / fadeTime);
                Quaternion quaternion =
                    Quaternion.Euler(new Vector3(0,
                        0,
                        initialH[hora] + -360 * d/10));
                original.agujaH.rectTransform.rotation = quaternion;
                yield return fadeInstruction;
            }
        }
        else
        {
           // Without hands, the wait is a fixed 8 seconds whatever duracionHora is.
           yield return new WaitForSeconds(8);
        }
      
        elapsedTime = 0;
        // While paused, the hour and the LevelManager call are skipped.
        if (!isPaused)
        {
            hora++;
            Singleton<LevelManager>.Instance.Next();
        }
       
    }
}
