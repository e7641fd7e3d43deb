/*
 * Moves one bookmark object between pages and drives its Animator with the Enable, Open and
 * Disable triggers. DisplayBookMark saves player data before attaching the bookmark to the given
 * page. OpenBookmark attaches it to the front of the current paper and plays a sound effect.
 */
using UnityEngine;

public class BookMarkSystem : Singleton<BookMarkSystem>
{
    public GameObject bmarkObj;
    public Animator bmarkAnim;

    public void Reset()
    {
        // Sets the trigger only when the Animator is not already in the disabled state, so an
        // unused Disable trigger is not left set for a later transition.
        if (!bmarkAnim.GetCurrentAnimatorStateInfo(0).IsName("BookMark_Disable")){
            bmarkAnim.SetTrigger("Disable");
        }
    }

    public void DisplayBookMark(PageObject pagina)
    {
        Singleton<PlayerDataManager>.Instance.Save();
        bmarkObj.transform.SetParent(pagina.bookMark_parent.transform);
        bmarkAnim.SetTrigger("Enable");
    }

    public void OpenBookmark()
    {
        bmarkObj.transform.SetParent(Singleton<BookManager>.Instance.book.papers[Singleton<BookManager>.Instance.book.currentPaper].Front.GetComponent<PageObject>().bookMark_parent.transform);
        bmarkAnim.SetTrigger("Open");
        Singleton<LevelManager>.Instance.musicPlayer.PlayFX(33);
    }
}
