/*
 * Scene singleton for page UI, reached through Singleton<UIManager>.Instance: it shows or hides
 * the next, previous and dead buttons, shows a message that closes itself after messageTime
 * seconds, and enables the chest button only while the chest holds ideas.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Ideas;

public class UIManager : Singleton<UIManager>
{
    public GameObject nextPage, prevPage, exitPanel;
    public Button deadBtn;
    public IdeasChest chest;
    public Button chestBtn;
    public PanelDeIdeas panelDeIdeas;
    public AnimationManager animationManager;
    public Botonera botonera;
    public GameObject messagePanel;
    public Text messageText;
    public float messageTime;

    //Los botones de pagina: siguiente, anterior y muerte
    public void SetInteractableAllBtn(bool valor)
    {
        SetNextButton(valor);
        SetPrevButton(valor);
        deadBtn.gameObject.SetActive(valor);
    }

    public void SetNextButton(bool valor)
    {
        nextPage.SetActive(valor);
    }

    public void SetPrevButton(bool valor)
    {
        prevPage.SetActive(valor);
    }

    public void SubmitMessagePanelText(string text, string key)
    {
        messagePanel.SetActive(true);
        // A non-empty key wins and is looked up through LocalizationManager, ignoring text; an
        // empty key shows text as given, and a null key throws here.
        messageText.text = key.Length > 0 ? LocalizationManager.instance.GetLocalizedValue(key) : text;
        // Stopping earlier coroutines restarts the countdown, so a second message stays its full
        // messageTime instead of being closed by the first message's timer.
        StopAllCoroutines();
        StartCoroutine(CerrarMensaje());
    }

    IEnumerator CerrarMensaje()
    {
        yield return new WaitForSeconds(messageTime);
        messagePanel.SetActive(false);
    }

    public void CheckIdeasBtn()
    {
        chestBtn.interactable = chest.ideas.Count > 0;
    }
}
