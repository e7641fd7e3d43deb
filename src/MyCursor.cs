/*
 * Draws a software cursor: every frame the mouse position is converted into the canvas's local
 * space, shifted by offsetX and offsetY, and this object is placed there. A left click that is not
 * on Touchable-tagged UI triggers ButtonAnimation unless the ideas panel is open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MyCursor : MonoBehaviour
{
    public Image render;
    private Vector2 pos;
    public Canvas myCanvas;
    public Sprite[] imagenes;
    public float offsetY;
    public float offsetX;

    // Update is called once per frame
    void Update()
    {
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
                myCanvas.transform as RectTransform,
                Input.mousePosition,
                myCanvas.worldCamera,
                out pos);

        // The z of -20 is set in canvas local space before conversion to a world position.
        transform.position = myCanvas.transform.TransformPoint(new Vector3(pos.x + offsetX, pos.y + offsetY, -20.0f));

        if (Input.GetMouseButtonDown(0)){
            CheckTouchable();
        }
    }

    public void CheckTouchable(){
        if (EventSystem.current.IsPointerOverGameObject() &&
               EventSystem.current.currentSelectedGameObject != null &&
               EventSystem.current.currentSelectedGameObject.CompareTag("Touchable")) {
                   return;
        }

        if (!UIManager.Instance.panelDeIdeas.gameObject.activeSelf)
        {
            EventManager.TriggerEvent("ButtonAnimation");
        }
    }

    public void DisableCursor(){
        render.enabled = false;
        Cursor.visible = false;
    }

    public void ChangeCursor(int indice){
        Cursor.visible = false;
        render.sprite = imagenes[indice];
        render.enabled = true;
    }

    public void ResetCursor(){
        Cursor.visible = false;
        // Needs imagenes to hold at least two sprites, or this throws IndexOutOfRangeException.
        render.sprite = imagenes[1];
        render.enabled = true;
    }
}
