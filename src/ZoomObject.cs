/*
 * Zoomable page panel. When isSpecial is set, hovering tints it, and a click shows the frame,
 * enables the RectMask2D and hands the panel to LevelManager.Zoom. Efecto then either steps
 * through frames on defondo[0] or fades every defondo image in. Both paths end by calling
 * LevelManager.ZoomEnd and hiding the frame. PageObject.InicializarPagina clears frames, defondo
 * and the source image, and PageObject.SetPage fills them and sets isSpecial.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZoomObject : MonoBehaviour
{
    public Image sourceImage;
    public Image marco;
    public Image[] defondo;
    public int elementos;
    public Color colorON, colorOFF, colorSpecial;
    public bool isSpecial;
    private Animator anim;
    public float fadeTime;
    public RectMask2D mascara;

    private YieldInstruction fadeInstruction = new YieldInstruction();
    //agregado por si los zooms llevan mini animaciones dentro, así se setean los frames
    public List<Sprite>frames = new List<Sprite>();
    // Start is called before the first frame update
    public void Start()
    {
        sourceImage.color = colorOFF;
        anim = GetComponent<Animator>();
        anim.enabled = false;
        marco.gameObject.SetActive(false);
    }

    public void ClickPanel()
    {
        if (isSpecial)
        {
          
            marco.gameObject.SetActive(true);
            //activo la mascara
            mascara.enabled = true;
            Singleton<LevelManager>.Instance.Zoom(this);
        }
    }

    public void OverPanel()
    {
        if (isSpecial)
        {
            sourceImage.color = colorON;
        }
    }
    public void ExitOverPanel()
    {
        // Leaving disables the animator, restores colorOFF and clears the zoom system's log
        // message, whether or not isSpecial is set.
        anim.enabled = false;
        sourceImage.color = colorOFF;
        Singleton<LevelManager>.Instance.zSys.ClearLogMessage();
    }

    public void Efecto()
    {
        // With frames, the Vfx zoom effect plays at this panel's position and size before the
        // frame animation; without frames, the defondo images fade in with no Vfx call.
        if (frames.Count > 0)
        {
            //pregunto si hay frames aqui, si hay los hago pasar, si no hago el fade in desde la primer imagen
            Singleton<Vfx>.Instance.Zoom(this.transform.position, sourceImage.rectTransform.sizeDelta);
            StartCoroutine("Animating");
        }
        else
        {
            StartCoroutine("FadeIn");
        }
        
       
    }

    IEnumerator Animating()
    {
        float elapsedTime = 0.0f;
        for (var i = 0; i< frames.Count; i++)
        {
            elapsedTime = 0.0f;
            // Each frame gets an equal share of fadeTime; with fadeTime 1 and 4 frames, each one
            // shows for about 0.25 s.
            while(elapsedTime< fadeTime/frames.Count)
            {
                elapsedTime += Time.deltaTime;
                defondo[0].sprite = frames[i];
                yield return fadeInstruction;
            }
        }
        Singleton<LevelManager>.Instance.ZoomEnd();
        marco.gameObject.SetActive(false);
    }

    IEnumerator FadeIn()
    {
        float elapsedTime = 0.0f;
        while (elapsedTime < fadeTime)
        {
            elapsedTime += Time.deltaTime;
            for (int i = 0; i < defondo.Length; i++)
            {
                Color c = defondo[i].color;
                // Alpha grows linearly to 1 over fadeTime and is applied to every defondo image on
                // each frame.
                c.a = Mathf.Clamp01(elapsedTime / fadeTime);
                defondo[i].color = c;
            }
            yield return fadeInstruction;
        }
        Singleton<LevelManager>.Instance.ZoomEnd();
        marco.gameObject.SetActive(false);
    }
}
