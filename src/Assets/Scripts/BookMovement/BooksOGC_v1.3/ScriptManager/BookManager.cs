/*
 * Edits the paper array of the BookPro book. It can rotate three papers so the current index stays
 * at 1 or 2, clone one paper's pages over another slot, and append or remove papers built from
 * prefabs. Each edit builds a new array and assigns it back to book.papers. AddPaper and
 * RemovePaper then set EndFlippingPaper to the last index and call UpdatePages so the book shows
 * the new layout.
 */
using UnityEngine;

/// <summary>
/// Manages the pages in the book.
/// </summary>
public class BookManager : Singleton<BookManager>
{
    public ComicMovement comicMovementScript;
    public GameObject FrontPagePrefab;
    public GameObject BackPagePrefab;
    public BookPro book;
    public AutoFlip autoFlip;

    /// <summary>
    /// Gets the current paper.
    /// </summary>
    /// <returns>The current paper.</returns>
    public int GetCurrentPaper()
    {
        return book.currentPaper;
    }

    /// <summary>
    ///  Goes to the next page.
    /// </summary>
    public void NextPage()
    {
        // Rotates only when the book sits on paper 2 and expects three papers. With papers A,B,C
        // the result is B,C,A and currentPaper becomes 1, so the same paper object stays current
        // under a new index.
        if (book.currentPaper == 2)
        {
            var papers = new Paper[book.papers.Length];
            papers[0] = book.papers[1];
            papers[1] = book.papers[2];
            papers[2] = book.papers[0];
            book.papers = papers;
            book.currentPaper = 1;
        }
    }


    /// <summary>
    /// Goes to the previous page.
    /// </summary>
    public void PrevPage()
    {
        // Mirror of NextPage: from paper 1, A,B,C becomes C,A,B and currentPaper becomes 2, so
        // paper B stays current.
        if (book.currentPaper == 1)
        {
            var papers = new Paper[book.papers.Length];
            papers[1] = book.papers[0];
            papers[2] = book.papers[1];
            papers[0] = book.papers[2];
            book.papers = papers;
            book.currentPaper = 2;
        }
    }


    /// <summary>
    /// Moves the page.
    /// </summary>
    /// <param name="paperToMove">Paper to move.</param>
    /// <param name="newPosition">New position.</param>
    public void MovePaper(int paperToMove, int newPosition)
    {
        // The target slot's old front and back objects are destroyed. The source paper is cloned
        // rather than moved, so it also stays in place at paperToMove.
        Destroy(book.papers[newPosition].Front.gameObject);
        Destroy(book.papers[newPosition].Back.gameObject);
        var newFront = Instantiate(book.papers[paperToMove].Front.gameObject);
        var newBack = Instantiate(book.papers[paperToMove].Back.gameObject);
        // Passing false keeps each clone's local position, rotation and scale when it is
        // reparented under the book, rather than preserving its world placement.
        newFront.transform.SetParent(book.transform, false);
        newBack.transform.SetParent(book.transform, false);
        var newPaper = new Paper();
        newPaper.Front = newFront;
        newPaper.Back = newBack;
        book.papers[newPosition] = newPaper;
    }

    /// <summary>
    /// Adds the paper.
    /// </summary>
    public void AddPaper()
    {
        var newFront = Instantiate(FrontPagePrefab);
        var newBack = Instantiate(BackPagePrefab);
        newFront.transform.SetParent(book.transform, false);
        newBack.transform.SetParent(book.transform, false);
        var newPaper = new Paper();
        newPaper.Front = newFront;
        newPaper.Back = newBack;
        // Copies the existing papers into an array one longer, and the new paper takes the last
        // index.
        var papers = new Paper[book.papers.Length + 1];
        for (var i = 0; i < book.papers.Length; i++)
        {
            papers[i] = book.papers[i];
        }
        papers[papers.Length - 1] = newPaper;
        book.papers = papers;
        book.EndFlippingPaper = (book.papers.Length - 1);
        book.UpdatePages();
    }

    /// <summary>
    /// Removes the paper.
    /// </summary>
    /// <param name="paperToRemove">Paper to remove.</param>
    public void RemovePaper(int paperToRemove)
    {
        Destroy(book.papers[paperToRemove].Front.gameObject);
        Destroy(book.papers[paperToRemove].Back.gameObject);
        // Copies every paper except paperToRemove into an array one shorter. k advances only for
        // kept papers, so removing index 1 from A,B,C gives A,C.
        var papers = new Paper[book.papers.Length - 1];
        var k = 0;
        for (var i = 0; i < book.papers.Length; i++)
        {
            if (i != paperToRemove)
            {
                papers[k] = book.papers[i];
                k += 1;
            }
        }
        book.papers = papers;
        book.EndFlippingPaper = (book.papers.Length - 1);
        book.UpdatePages();
    }
}
