using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Clase encargada de inicializar y saber el estado de las ramas en determinadas escenas
/// 
/// </summary>
public class PageObject : MonoBehaviour
{
    public Image imagen;
    public Image extraImage;
    public Text number;
    public ZoomObject[] zoomButton;
    public TimeObject[] timeButton;
    public IdeaButtonObject[] botonesIdea;
    public TextBoxObject[] textBoxes;
    public Text[] debugTexts;
    public GameObject bookMark_parent;
    public Image[] viñetas;//este arreglo contendra las referencias a las imagenes de las viñetas para trabajarlas en runtime
    public SwitcheableImageObject[] switchImages;//aqui se referencian si existieran imagenes que se pueden cambiar
    public IntroPanel introPanel;
    public int id;
    public DB_Pages dB_Pages;
    public LayoutDB layoutDB;

    /// <summary>
    /// Returns every pooled element to blank and hidden so SetPage can reuse this object for any
    /// page; it must run before SetPage.
    /// </summary>
    public void InicializarPagina()
    {
        imagen.sprite = null;
        imagen.color = new Color(0, 0, 0, 0);
        extraImage.enabled = false;
        number.text = "";
        //Inizializo el zoom button
        for (int i = 0; i < zoomButton.Length; i++)
        {
            zoomButton[i].frames = new List<Sprite>();
            zoomButton[i].elementos = 0;
            zoomButton[i].sourceImage.rectTransform.anchoredPosition = new Vector2(0, 0);
            zoomButton[i].sourceImage.rectTransform.sizeDelta = new Vector2(0, 0);
            zoomButton[i].sourceImage.color = zoomButton[i].colorOFF;
            for (int p = 0; p < zoomButton[i].defondo.Length; p++)
            {
                zoomButton[i].defondo[p].sprite = null;
                // An alpha of 0 hides each background layer while the Image stays enabled.
                zoomButton[i].defondo[p].color = new Color(255, 255, 255, 0f);
            }
            zoomButton[i].gameObject.SetActive(false);
        }
        //Inizializo los botones con ideas
        for (int i = 0; i < botonesIdea.Length; i++)
        {
            botonesIdea[i].id = 0;
            botonesIdea[i].gameObject.SetActive(false);
            botonesIdea[i].boton.image.color = Color.white;
            Color C = botonesIdea[i].texto.color;
            botonesIdea[i].texto.color = new Color(C.r, C.g, C.b, 255f);
            botonesIdea[i].etiqueta.color = Color.white;
        }
        //Desactivo todas las cajas de texto
        for (int i = 0; i < textBoxes.Length; i++)
        {
            textBoxes[i].gameObject.SetActive(false);
        }

        //Espero etapas finales del juego para desactivar
        for (int i = 0; i < viñetas.Length; i++)
        {
            // The unbraced if covers only the colour reset, so an active fade or zoom keeps its
            // tint. Hiding the panel and clearing its slot always happen.
            if(!Singleton<LevelManager>.Instance.inFade && !Singleton<LevelManager>.Instance.inZoom)
            viñetas[i].color = Color.white;
            viñetas[i].gameObject.SetActive(false);
            viñetas[i].GetComponent<FadeImage>().slot = null;
        }
        //inabilito el reloj y su panel
        for (int i = 0; i < timeButton.Length; i++)
        {
            timeButton[i].sourceImage.rectTransform.anchoredPosition = new Vector2(0, 0);
            timeButton[i].sourceImage.rectTransform.sizeDelta = new Vector2(0, 0);
            timeButton[i].sourceImage.color = timeButton[i].colorOFF;
            timeButton[i].gameObject.SetActive(false);
        }
        //Desactivo todos los imageswitch
        for (int i = 0; i < switchImages.Length; i++)
        {
            // Inizialize clears the state and both sprites. The object ends inactive until SetPage
            // enables it.
            switchImages[i].gameObject.SetActive(true);
            switchImages[i].Inizialize();
            switchImages[i].gameObject.SetActive(false);
        }
        //inabilito los debugtxt
        for (int i = 0; i < debugTexts.Length; i++)
        {
            debugTexts[i].text = "";
        }

        //inabilito la caja de texto con botón
        introPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// This works only while a page's id equals its index in dB_Pages.paginas, because SetPage
    /// stores pagina.id in id.
    /// </summary>
    public void RefreshPage()
    {
        SetPage(dB_Pages.paginas[id]);
    }

    /// <summary>
    /// Only the elements this page lists get shown. Each pooled array must be at least as long as
    /// the matching list in the page data, or indexing fails.
    /// </summary>
    public void SetPage(Pagina pagina)
    {
        // SwitcheableImageObject.Touch finds the saved level by this GameObject's name, so the
        // name must stay equal to the page name.
        name = pagina.name;
        id = pagina.id;
        if (pagina.imagen != null)
        {
            imagen.sprite = pagina.imagen;
            imagen.color = Color.white;
        }
        LevelVisited level= Singleton<PlayerDataManager>.Instance.data.FindLevel(pagina.name);

        for (int i = 0; i < pagina.botones.Count; i++)
        {
            // The button id is its position on the page, the same index used for level.GetIdea.
            botonesIdea[i].id = i;
            botonesIdea[i].gameObject.SetActive(true);
            RectTransform rect = botonesIdea[i].GetComponent<RectTransform>();
            rect.anchoredPosition = new Vector2(pagina.botones[i].posX, pagina.botones[i].posY);
            //inicializo la idea que le corresponde al botón
            botonesIdea[i].SetIdea(level.GetIdea(i),false);
            //inicializo la rotación del botón si fuera necesario
            botonesIdea[i].SetFlip(pagina.botones[i].isVertical,pagina.botones[i].isDK,pagina.botones[i].isFlip);
            // Which viñeta holds the button comes from the button data, not from i.
            viñetas[pagina.botones[i].viñeta].GetComponent<FadeImage>().slot = botonesIdea[i];
        }

        for (int i = 0; i < pagina.textbox.Count; i++)
        {
            // A non-empty key selects localized text, otherwise the raw text is used. The key must
            // not be null.
            if (pagina.textbox[i].key.Length > 0)
            {
                textBoxes[i].textoLocalizado.key = pagina.textbox[i].key;
                textBoxes[i].textoLocalizado.SetUp();
            }
            else
            {
                textBoxes[i].texto.text = pagina.textbox[i].texto;
            }
            textBoxes[i].background.rectTransform.anchoredPosition = new Vector2(pagina.textbox[i].posX, pagina.textbox[i].posY);
            textBoxes[i].background.rectTransform.sizeDelta = new Vector2(pagina.textbox[i].sizeW, pagina.textbox[i].sizeH);
            textBoxes[i].background.color = pagina.textbox[i].backgroundColor;
            if (pagina.textbox[i].specialTxtColor)
            {
                textBoxes[i].texto.color = pagina.textbox[i].textColor;
            }
            else
            {
                textBoxes[i].texto.color = Color.black;
            }
            if(pagina.textbox[i].specialAlineation)
            {
                textBoxes[i].texto.alignment = pagina.textbox[i].alineation;
            }
            else
            {
                textBoxes[i].texto.alignment = TextAnchor.MiddleLeft;
            }
            textBoxes[i].texto.resizeTextMaxSize = pagina.textbox[i].fontSize;
            textBoxes[i].gameObject.SetActive(true);
            if (pagina.textbox[i].fuente != null)
            {
                textBoxes[i].texto.font = pagina.textbox[i].fuente;
            }
            else
            {
                   // Pages with no font fall back to the built-in Arial.
                   textBoxes[i].texto.font =Resources.GetBuiltinResource<Font>("Arial.ttf");
            }
         
        }
        if (pagina.haveSpecialBorders)
        {
            imagen.rectTransform.sizeDelta = new Vector2(pagina.specialBorder, pagina.specialBorder);
        }
        else
        {
            // With anchors set to stretch, -70 makes the image 35 units smaller on each side than
            // its parent.
            imagen.rectTransform.sizeDelta = new Vector2(-70f,-70f);
        }
        //Si corresponde la página me inicializa el IntroPanel
        if(pagina.IntroPanelKey.Length>0)
        {
            introPanel.gameObject.SetActive(true);
            introPanel.texto.key = pagina.IntroPanelKey;
            introPanel.texto.SetUp();
        }

        //aqui toda la parte que setea los diversos componentes de la página como viñetas
        if (pagina.viñetasID.Count > 0)
        {
            // The layout sets the count, so viñetasID needs at least as many entries as the layout
            // has viñetas.
            for (int i = 0; i < layoutDB.layouts[pagina.layoutNumber].viñietas.Count; i++)
            {
                //inicializo posición
                viñetas[i].rectTransform.anchoredPosition = new Vector2(layoutDB.layouts[pagina.layoutNumber].viñietas[i].posX, layoutDB.layouts[pagina.layoutNumber].viñietas[i].posY);
                viñetas[i].rectTransform.sizeDelta = new Vector2(layoutDB.layouts[pagina.layoutNumber].viñietas[i].sizeW, layoutDB.layouts[pagina.layoutNumber].viñietas[i].sizeH);
                //inicializo el asset de cada viñeta de acuerdo al ID-string que tengo
                viñetas[i].sprite = Resources.Load<Sprite>(pagina.viñetasID[i]);
                //activo el componente para que sea visto
                viñetas[i].gameObject.SetActive(true);
                
            }

            //Para setear los ZoomPanel
            if (pagina.zoomPanel.Count > 0)
            {
                for (int j = 0; j < pagina.zoomPanel.Count; j++)
                {
                    if (pagina.zoomPanel[j].isZoomeable)
                    {
                        //lo activo
                        zoomButton[j].gameObject.SetActive(true);
                        zoomButton[j].mascara.enabled = false;
                        //Le seteo la posición y tamaño de acuerdo a la viñeta que me indica
                        zoomButton[j].sourceImage.rectTransform.anchoredPosition = viñetas[pagina.zoomPanel[j].viñetaRelacionada].rectTransform.anchoredPosition;
                        zoomButton[j].sourceImage.rectTransform.sizeDelta = viñetas[pagina.zoomPanel[j].viñetaRelacionada].rectTransform.sizeDelta;
                        //setteo si es o no interactuable de acuerdo al config guardado
                        zoomButton[j].isSpecial = pagina.zoomPanel[j].isZoomeable;
                        //Tamaño del panel marco
                        zoomButton[j].marco.rectTransform.sizeDelta = pagina.zoomPanel[j].marcoSize;
                        //scrollear los frames de ser necesario
                        if (pagina.zoomPanel[j].frames.Count>0)
                        {
                            // The page's own frame list is shared, not copied.
                            zoomButton[j].frames = pagina.zoomPanel[j].frames;
                            //Setteo el primer frame 
                            zoomButton[j].defondo[0].sprite = zoomButton[j].frames[0];
                            zoomButton[j].defondo[0].color= Color.white;
                        }
                        else
                        {
                            //y las imagenes que lo formaran desde el luegar que le corresponden
                            for (int h = 0; h < pagina.zoomPanel[j].defondo.Length; h++)
                            {
                                
                                zoomButton[j].defondo[h].sprite = pagina.zoomPanel[j].defondo[h];
                                zoomButton[j].defondo[h].color = Color.white;
                            }
                        }
                        

                    }
                }
            }

            //Setear los TimeMasterButton
            if (pagina.timePanel.Count > 0)
            {
                for (int j = 0; j < pagina.timePanel.Count; j++)
                {
                    if (pagina.timePanel[j].isInteractable)
                    {
                        //Es interactuable el mástil
                        timeButton[j].isSpecial = true;
                        // Time button j sits over viñeta j; there is no separate related index.
                        timeButton[j].sourceImage.rectTransform.anchoredPosition = viñetas[j].rectTransform.anchoredPosition;
                        timeButton[j].sourceImage.rectTransform.sizeDelta = viñetas[j].rectTransform.sizeDelta;
                        //Le indico cuales serán las dos viñetas
                        timeButton[j].viñetaNueva.sprite = pagina.timePanel[j].nueva;
                        timeButton[j].viñetaVieja.sprite = pagina.timePanel[j].vieja;
                        //Las seteo para que al iniciar solo se vea una
                        timeButton[j].viñetaNueva.color = new Color(255, 255, 255, 0f);
                        timeButton[j].viñetaVieja.color = new Color(255, 255, 255, 255);

                        timeButton[j].gameObject.SetActive(true);
                    }
                }
            }

            if(pagina.swImages.Count>0)
            {
                for (int i = 0; i < pagina.swImages.Count; i++)
                {
                    //extraigo las variables necesarias para pasarseteo la posición y tamaño
                    float posXX = layoutDB.layouts[pagina.layoutNumber].viñietas[pagina.swImages[i].viñeta].posX;
                    float posYY = layoutDB.layouts[pagina.layoutNumber].viñietas[pagina.swImages[i].viñeta].posY;
                    float sizeWW = layoutDB.layouts[pagina.layoutNumber].viñietas[pagina.swImages[i].viñeta].sizeW;
                    float sizeHH = layoutDB.layouts[pagina.layoutNumber].viñietas[pagina.swImages[i].viñeta].sizeH;

                    switchImages[i].panel.rectTransform.anchoredPosition = new Vector2(posXX, posYY);
                    switchImages[i].panel.rectTransform.sizeDelta = new Vector2(sizeWW, sizeHH);
                    //ahora declaro las imagenes a switchear y cuál es el gameObject que contiene la imagen que será modificada
                    switchImages[i].A = pagina.swImages[i].imagenA;
                    switchImages[i].B = pagina.swImages[i].imagenB;
                    switchImages[i].id = pagina.swImages[i].viñeta;
                    switchImages[i].pos = pagina.swImages[i].pos;
                    switchImages[i].scale = pagina.swImages[i].scale;
                    switchImages[i].sfx = pagina.swImages[i].sfx;
                    switchImages[i].idInPage = i;
                    // Sprite A replaces the one loaded from Resources. If the saved state is on, B
                    // replaces it next. The state is read at index i, the same idInPage that Touch
                    // writes.
                    switchImages[i].SetImage(pagina.swImages[i].imagenA);
                    //Parte delicada, debo setear la imagen de acuerdo al estado en el que se encuentre de esta manera
                    if (Singleton<PlayerDataManager>.Instance.data.FindLevel(Singleton<LevelManager>.Instance.currentLevel.name).GetStateImage(i))
                    {
                        switchImages[i].EnableImage();
                    }
                    switchImages[i].gameObject.SetActive(true);
                }
            }

            //Para setear los debugtext
            if (pagina.debugText.Count > 0)
            {
                for (int j = 0; j < pagina.debugText.Count; j++)
                {
                    debugTexts[j].text = pagina.debugText[j].texto;
                    // Debug text j is laid over layout slot j.
                    debugTexts[j].rectTransform.anchoredPosition = new Vector2(layoutDB.layouts[pagina.layoutNumber].viñietas[j].posX, layoutDB.layouts[pagina.layoutNumber].viñietas[j].posY);
                    debugTexts[j].rectTransform.sizeDelta = new Vector2(layoutDB.layouts[pagina.layoutNumber].viñietas[j].sizeW, layoutDB.layouts[pagina.layoutNumber].viñietas[j].sizeH);
                }
            }
        }
    }


    


}
