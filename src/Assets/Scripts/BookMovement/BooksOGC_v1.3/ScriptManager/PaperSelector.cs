/*
 * Returns the paper index after or before the current one, wrapping within 0..2: current 2 gives
 * next 0, and current 0 gives previous 2.
 */
using UnityEngine;

static public class PaperSelector
{

    static public int GetNextPage()
    {
        int nextPage = Singleton<BookManager>.Instance.book.currentPaper + 1;
        if (nextPage > 2)
            nextPage = 0;

        return nextPage;
    }

    static public int GetPrevPage()
    {
        int nextPage = Singleton<BookManager>.Instance.book.currentPaper - 1;

        if (nextPage < 0)
            nextPage = 2;

        return nextPage;
    }

}
