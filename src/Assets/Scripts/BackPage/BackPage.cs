/*
 * Swaps the sprite on each Image in backpages between two fixed page-database entries:
 * SpecialBackPages uses entry 97 and NormalBackPages uses entry 98.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class BackPage : Singleton<BackPage>
{
    public List<Image> backpages;
    public DB_Pages paginas;

    public void SpecialBackPages()
    {
        for (int i = 0; i < backpages.Count; i++)
        {
            backpages[i].sprite = paginas.paginas[97].imagen;
        }
    }

    public void NormalBackPages()
    {
        for (int i = 0; i < backpages.Count; i++)
        {
            backpages[i].sprite = paginas.paginas[98].imagen;
        }
    }
}
