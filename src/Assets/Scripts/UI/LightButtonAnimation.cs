/*
 * Plays a button animation when the ButtonAnimation event fires and disables the UI animation
 * manager while it runs. Animar sets the Animate trigger and starts a coroutine that waits until
 * the current state's normalized time reaches 1, then EndAnimation re-enables the manager. The
 * component listens only while enabled, through OnEnable and OnDisable.
 */
using UnityEngine;
using System.Collections;

public class LightButtonAnimation : MonoBehaviour
{
    private Animator anim;

    void Start ()
    {
        anim = GetComponent<Animator>();
    }

    public void EndAnimation()
    {   
        Singleton<UIManager>.Instance.animationManager.Activar();
    }

    private void Animar()
    {
        Singleton<UIManager>.Instance.animationManager.Desactivar();
        anim.SetTrigger("Animate");
        StartCoroutine("OnAnimationRuns");
    }

    void OnDisable()
    {
        EventManager.StopListening("ButtonAnimation", Animar);
    }

    void OnEnable()
    {
        EventManager.StartListening("ButtonAnimation", Animar);
    }

    IEnumerator OnAnimationRuns()
    {
        while (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f)
        {
            yield return null;
        }

        EndAnimation();
    }
}
