/*
 * Drives one idea slot on a page: SetFlip picks its size, sprites and label position, SetIdea
 * places an idea and shows its localized keyword, and Click either moves the held idea into the
 * chest or opens the ideas panel aimed at this slot. Taking an idea updates player data, the chest
 * and the level named after the slot's parent, then refreshes the UI; a full chest shakes the
 * label instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class IdeaButtonObject : MonoBehaviour {
    public int id;
    public Button boton;
    public Text texto;
    public int currentIdea;
    public DB_Ideas dB_Ideas;

    public IdeasChest chest;

    public Sprite slotLight;
    public Sprite slotEmpty;
    public Sprite slotFlip;
    public Sprite lightFlip;
    public Sprite lightSimple;
    public Sprite vertical;
    public Sprite verticalLight;

    public Sprite slotLightD;
    public Sprite slotEmptyD;
    public Sprite slotFlipD;
    public Sprite lightFlipD;
    public Sprite lightSimpleD;
    public Sprite verticalD;
    public Sprite verticalLightD;

    public Image etiqueta;
    public Image light;

   

    public Vector2 sizeNormal;
    public Vector2 sizeV;
    public Vector2 sizeVd;

    public float shakeTime = 0.1f;
    public float shakeRange = 20f;

    /// <summary>
    /// isDK selects the D-suffixed sprite set, and isVertical outranks isflip, so a vertical slot
    /// ignores isflip. Label offsets: (0,75) vertical, origin flipped, (50,0) plain.
    /// </summary>
    public void SetFlip(bool isVertical, bool isDK, bool isflip) {
        if (isDK == false) {
            if (isVertical == true) {
                this.GetComponent<RectTransform>().sizeDelta = sizeV;
                this.boton.image.sprite = vertical;
                this.light.sprite = verticalLight;
                etiqueta.rectTransform.localPosition = new Vector3(0, 75f, 0);
            }
            else {
                this.GetComponent<RectTransform>().sizeDelta = sizeNormal;
                if (isflip == true) {
                    this.boton.image.sprite = slotFlip;
                    this.light.sprite = lightFlip;
                    etiqueta.rectTransform.localPosition = Vector3.zero;

                }
                else {
                    this.boton.image.sprite = slotLight;
                    this.light.sprite = lightSimple;
                    etiqueta.rectTransform.localPosition = new Vector3(50, 0, 0);
                }
            }
        }
        else {
            if (isVertical == true) {
                this.GetComponent<RectTransform>().sizeDelta = sizeVd;
                this.boton.image.sprite = verticalD;
                this.light.sprite = verticalLightD;
                etiqueta.rectTransform.localPosition = new Vector3(0, 75f, 0);
            }
            else {
                this.GetComponent<RectTransform>().sizeDelta = sizeNormal;
                if (isflip == true) {
                    this.boton.image.sprite = slotFlipD;
                    this.light.sprite = lightFlipD;
                    etiqueta.rectTransform.localPosition = Vector3.zero;

                }
                else {
                    this.boton.image.sprite = slotLightD;
                    this.light.sprite = lightSimpleD;
                    etiqueta.rectTransform.localPosition = new Vector3(50, 0, 0);
                }
            }
        }

    }

    private IEnumerator AnimacionDePut(LocalizeText textoL) {
        // Label and text appear 0.3 s after the effect starts.
        yield return new WaitForSeconds(0.3f);
        this.etiqueta.enabled = true;
        textoL.SetUp();
    }

    private IEnumerator AnimacionDeTake(LocalizeText textoL){
        // Label hides and text clears 0.2 s after the take starts.
        yield return new WaitForSeconds(0.2f);
        this.etiqueta.enabled = false;
        textoL.Clear();
    }

    public void SetIdea(int idea, bool esDelInventario) {
        // Zero or negative values empty the slot; positive values index dB_Ideas.Ideas.
        if(idea > 0) {
            currentIdea = idea;
            if (this.boton != null) {
                this.boton.interactable = true;
            }

            LocalizeText textoL = this.texto.gameObject.GetComponent<LocalizeText>();

            // Only the key is set here; the visible text changes when SetUp runs, now or after the
            // delay.
            textoL.key = dB_Ideas.Ideas[idea].KeyWord;

            if(esDelInventario){

                Vfx.Instance.Idea(this.transform.position);
                StartCoroutine(AnimacionDePut(textoL));
            }
            else{
                this.etiqueta.enabled = true;
                textoL.SetUp();
            }
        }
        else {
            // Emptying leaves the LocalizeText key and the button's interactable state unchanged.
            currentIdea = 0;
            this.texto.text = string.Empty;
            this.etiqueta.enabled = false;
        }
    }

    public void Click() {
        
        // No interaction while zoomed in or while a page is turning.
        if (LevelManager.Instance.inZoom || BookManager.Instance.autoFlip.isPageFlipping) {
            return;
        }

        if (currentIdea > 0) {
            
            if (chest.CanAdd()) {

                // The idea is recorded in player data and the chest before the level named after
                // this slot's parent drops the entry at id.
                PlayerDataManager.Instance.data.AddIdea(currentIdea);
                
                chest.Add(currentIdea);

                PlayerDataManager.Instance.data.FindLevel(this.gameObject.transform.parent.name).RemoveIdea(id);

                Vfx.Instance.Idea(this.transform.position);

                // Cleared before the delayed label clear, so a second click within the 0.2 s takes
                // the empty-slot branch.
                currentIdea = 0;

               LocalizeText textoL = this.texto.gameObject.GetComponent<LocalizeText>();

                StartCoroutine(AnimacionDeTake(textoL));

                UIManager.Instance.CheckIdeasBtn();

                LevelManager.Instance.musicPlayer.PlayFX(27);

                LevelManager.Instance.currentLevel.RefreshLevel();
            }
            else {
                // Started by name, so renaming Shake breaks this call without a compile error.
                StartCoroutine("Shake");
                UIManager.Instance.panelDeIdeas.gameObject.SetActive(true);
                UIManager.Instance.panelDeIdeas.SetTarget(this);
            }
        }
        else {
            UIManager.Instance.panelDeIdeas.gameObject.SetActive(true);
            UIManager.Instance.panelDeIdeas.SetTarget(this);
        }
    }

    public void SetFade(float alpha) {
        Color t = boton.image.color;
        t.a = alpha;
        boton.image.color = t;
        // Replaces only alpha, keeping RGB, on the button image and the text.
        texto.color = new Color(texto.color.r, texto.color.g, texto.color.b, alpha);
    }

    private IEnumerator Shake() {
        float elapsed = 0.0f;

        Quaternion originalRotation = etiqueta.transform.rotation;

        while (elapsed < shakeTime) {
            elapsed += Time.deltaTime;

            // Random.value is in [0,1], so with shakeRange 20 the offset spans -10 to 10 degrees
            // around the starting rotation.
            float randRot = UnityEngine.Random.value * shakeRange - shakeRange / 2.0f;

            etiqueta.transform.rotation = originalRotation * Quaternion.Euler(new Vector3(0, 0, randRot));

            yield return null;
        }

        // Restoring the starting rotation undoes the last random offset.
        etiqueta.transform.rotation = originalRotation;
    }
}
