// Stand-in for Book Page Curl Pro (an asset-store package that can't be had), written from how the
// game uses it: a book of papers, each with a Front (right-hand) and a Back (left-hand) page.
// The spread shows papers[currentPaper - 1].Back and papers[currentPaper].Front.
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class Paper
{
    public GameObject Front;
    public GameObject Back;
}

public class BookPro : MonoBehaviour
{
    public Paper[] papers = new Paper[0];
    public int currentPaper;
    public int EndFlippingPaper;
    public UnityEvent OnFlipEnd = new UnityEvent();

    // Only the spread's two pages are shown
    public void UpdatePages()
    {
        for (int i = 0; i < papers.Length; i++)
        {
            papers[i].Front.SetActive(i == currentPaper);
            papers[i].Back.SetActive(i == currentPaper - 1);
        }
    }
}

// Turns one paper over in PageFlipTime of simulated time, then moves the book one paper on or back
public class AutoFlip : MonoBehaviour
{
    public BookPro book;
    public float PageFlipTime = 1;
    public bool isPageFlipping;

    public void FlipRightPage()
    {
        if (isPageFlipping || book.currentPaper > book.EndFlippingPaper) return;
        StartCoroutine(Flip(1));
    }

    public void FlipLeftPage()
    {
        if (isPageFlipping || book.currentPaper <= 0) return;
        StartCoroutine(Flip(-1));
    }

    IEnumerator Flip(int direction)
    {
        isPageFlipping = true;
        float elapsed = 0;
        while (elapsed < PageFlipTime)
        {
            elapsed += Time.deltaTime;
            yield return null;
        }
        book.currentPaper += direction;
        book.UpdatePages();
        isPageFlipping = false;
        book.OnFlipEnd.Invoke();
    }
}
