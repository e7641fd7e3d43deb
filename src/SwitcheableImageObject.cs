using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Se trata de un componente del intercambiador de imaganes
/// su funcion es almacenar las imagenes a intercambiar
/// </summary>
public class SwitcheableImageObject : MonoBehaviour
{
    public Image panel;//O bien el panel que contendría una imagen, o que si no contendra una animación
    public Image _imageComponent;
    private bool _enable;
    public int id;
    public int idInPage;
    public Sprite A;
    public Sprite B;
    public Vector3 pos;
    public Vector3 scale;
    public int sfx;
    public Animator dorado;

    //Al hacer un set ahora seteo en el padre, no más desde aqui
    public void SetImage(Sprite newSprite)
    {
        // The parent must carry a PageObject. The sprite is written into that page's viñeta, not
        // into this object.
        transform.parent.gameObject.GetComponent<PageObject>().viñetas[id].sprite = newSprite;
    }

    /// <summary>
    /// Este es el metodo que se llama al encender la imagen
    /// </summary>
    public void EnableImage()
    {
        //llamo al page object y le indico que setee la imagen "B" en la viñeta indicada, que seria el hueco de la imagen a revelar
        transform.parent.gameObject.GetComponent<PageObject>().viñetas[id].sprite = B;
        // This sets the state only; saving the state happens in Touch.
        _enable = true;
    }

    public bool GetState()
    {
        return _enable;
    }

    public void Inizialize()
    {
        _enable = false;
        A = null;
        B = null;
    }

    public void Touch()
    {
        // Touches are ignored while a page flips, a zoom runs or a fade runs.
        if (Singleton<BookManager>.Instance.autoFlip.isPageFlipping || Singleton<LevelManager>.Instance.inZoom || Singleton<LevelManager>.Instance.inFade) return;

        if (_enable)
        {
            transform.parent.gameObject.GetComponent<PageObject>().viñetas[id].sprite = A;
            _enable = false;
            // Turning off always plays effect 41. Turning on plays the configured sfx.
            Singleton<LevelManager>.Instance.musicPlayer.PlayFX(41);
        }
        else
        {
            transform.parent.gameObject.GetComponent<PageObject>().viñetas[id].sprite = B;
            _enable = true;
            Singleton<LevelManager>.Instance.musicPlayer.PlayFX(sfx);
        }

        // The state is saved under the parent's name, which SetPage sets to the page name, at
        // idInPage, the index SetPage reads back.
        Singleton<PlayerDataManager>.Instance.data.FindLevel(gameObject.transform.parent.name).SetStateImage(idInPage, _enable);
        dorado.SetTrigger("Go");
        Singleton<Vfx>.Instance.Touch(pos, scale);
        Singleton<LevelManager>.Instance.Touch();
    }


}
