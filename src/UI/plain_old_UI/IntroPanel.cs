/*
 * Exposes a public LocalizeText field and defines no behavior of its own.
 */
using UnityEngine;

public class IntroPanel : MonoBehaviour {
    public LocalizeText texto;

}
