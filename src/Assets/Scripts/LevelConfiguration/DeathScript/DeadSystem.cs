/*
 * Handles the death sequence in two parts. It types a death message into a page's first text box
 * one character at a time, and it runs a fast shuffle back through levels. StartShuffle sets
 * LevelManager.isDead and the shuffle flip time, then calls CheckStatus, which steps back one
 * level while isDead holds. StopShuffle resets the bookmark, clears the flag and restores the
 * normal flip time. Levels set deadMsg, deadTextLocalized and lastPage before DeathPage reads
 * them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DeadSystem : MonoBehaviour
{
    public float normalFlipTime;
    public float shuffleFlipTime;
    public string deadMsg;

    const string tag1 = "<color=#ffe680>";
    const string tag2 = "</color>";

    bool isColor = false;

    public string deadTextLocalized;

    public Level lastPage;



    public void ResetAutotype()
    {
        StopAllCoroutines();
    }


    public void AutoType(PageObject pagina, string texto)
    {
        // Stops any typing already running on this component first, so two messages never write
        // into the text box at once.
        StopAllCoroutines();
        StartCoroutine(TypeText(pagina, texto));
    }


    /// <summary>
    /// A character between a '&lt;' and the next '&gt;' is wrapped in its own tag1/tag2 pair, and
    /// the bracket characters themselves are never added. For "a&lt;bc&gt;d" the typed text grows
    /// a, then a colored b, then a colored c, then d.
    /// </summary>
    IEnumerator TypeText(PageObject pagina, string texto)
    {
        string temp = string.Empty;


        for (int i = 0; i < texto.Length; i++)
        {
            char[] letters = texto.ToCharArray();

            string letter = letters[i].ToString();

            if (letter == "<")
            {
                isColor = true;
            }
            else if (letter == ">")
            {
                isColor = false;
            }
            else
            {
                // The typing sound plays only for characters that are added; bracket characters
                // add nothing and play nothing.
                Singleton<LevelManager>.Instance.musicPlayer.PlayFX(43);
                if (isColor)
                {
                    string tempCol = tag1 + letter + tag2;
                    temp += tempCol;
                }
                else
                {
                    temp += letter;
                }
            }

            // The untyped remainder is appended in a fully transparent color, so the box holds the
            // whole message from the first step and only its visibility changes as typing
            // advances.
            string temp2 = temp + "<color=#FFFFFF00>" + texto.Substring(i + 1) + tag2;
                       
            pagina.textBoxes[0].texto.text = temp2;
            // Waits 0.05 s per character, so a 100-character message takes about 5 seconds.
            yield return new WaitForSeconds(.05f);
        }
    }

    
    public void StartShuffle()
    {
        Singleton<LevelManager>.Instance.isDead = true;
        Singleton<BookManager>.Instance.autoFlip.PageFlipTime = shuffleFlipTime;
        CheckStatus();
    }

    public void StopShuffle()
    {
        Singleton<BookMarkSystem>.Instance.Reset();        
        Singleton<LevelManager>.Instance.isDead = false;
        Singleton<BookManager>.Instance.autoFlip.PageFlipTime = normalFlipTime;

        KillPlayerStatsAndGameData();
    }

    public void CheckStatus()
    {
        if (Singleton<LevelManager>.Instance.isDead)
        {
            Singleton<LevelManager>.Instance.Prev();
        }
    }

    public void KillPlayerStatsAndGameData()
    {


    }
}
