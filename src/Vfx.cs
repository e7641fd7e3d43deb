/*
 * Each public method moves one of four animators to a world position and sets its Play trigger;
 * Touch first sets that effect's scale and Zoom its RectTransform size, so every call reuses and
 * moves the same effect object.
 */
using UnityEngine;

//Efectos: cada uno se coloca donde ocurre y se dispara su animacion
public class Vfx : Singleton<Vfx>
{
    public Animator idea, touch, tiempo, zoom;

    public void Idea(Vector3 pos)
    {
        Play(idea, pos);
    }

    public void Touch(Vector3 pos, Vector3 scale)
    {
        touch.transform.localScale = scale;
        Play(touch, pos);
    }

    public void Time(Vector3 pos)
    {
        Play(tiempo, pos);
    }

    public void Zoom(Vector3 pos, Vector2 size)
    {
        zoom.GetComponent<RectTransform>().sizeDelta = size;
        Play(zoom, pos);
    }

    private void Play(Animator efecto, Vector3 pos)
    {
        efecto.transform.position = pos;
        efecto.SetTrigger("Play");
    }
}
