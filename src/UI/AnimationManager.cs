using UnityEngine;

//Las animaciones de los botones, que se apagan mientras se anima la luz
public class AnimationManager : MonoBehaviour
{
    public Animator[] animaciones;

    public void Activar()
    {
        foreach (Animator anim in animaciones)
        {
            anim.enabled = true;
        }
    }

    /// <summary>
    /// A disabled Animator stops updating and leaves its objects as they are.
    /// </summary>
    public void Desactivar()
    {
        foreach (Animator anim in animaciones)
        {
            anim.enabled = false;
        }
    }
}
