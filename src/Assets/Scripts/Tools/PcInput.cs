using UnityEngine;


public class PcInput : MonoBehaviour
{
    void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape toggles the exit panel open and closed.
            Singleton<UIManager>.Instance.exitPanel.SetActive(!Singleton<UIManager>.Instance.exitPanel.activeSelf);
        }

        // Arrow keys act on release, and only when the matching page button is visible and the
        // idea panel is hidden, so the keyboard can't go further than the buttons allow.
        if (Input.GetKeyUp("left") && Singleton<UIManager>.Instance.prevPage.activeSelf && !Singleton<UIManager>.Instance.panelDeIdeas.gameObject.activeSelf)
        {
            Singleton<LevelManager>.Instance.Prev();
        }

        if (Input.GetKeyUp("right") && Singleton<UIManager>.Instance.nextPage.activeSelf && !Singleton<UIManager>.Instance.panelDeIdeas.gameObject.activeSelf)
        {
            Singleton<LevelManager>.Instance.Next();
        }

    }
}
