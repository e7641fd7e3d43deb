using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartUpManager : MonoBehaviour
{
    // Start is called before the first frame update

    IEnumerator Start()
    {
        // Yields one frame per pass while GetIsReady is true and finishes as soon as it returns
        // false.
        while (LocalizationManager.instance.GetIsReady())
        {
            yield return null;
        }
    }
}
