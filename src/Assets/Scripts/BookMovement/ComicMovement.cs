/*
 * Places the book: ChangePos jumps to a stored position and cancels any slide in progress, while
 * Move slides from position 0 to position 1 over tiempo; since Lerp clamps a ratio above 1, the
 * slide ends exactly on position 1.
 */
using System.Collections;
using UnityEngine;

//Posicion del libro: 0 cerrado con la portada al centro, 1 abierto
public class ComicMovement : MonoBehaviour
{
    public Vector3[] posiciones;
    public float tiempo;

    public void ChangePos(int pos)
    {
        StopAllCoroutines();
        transform.localPosition = posiciones[pos];
    }

    public void Move()
    {
        StartCoroutine(Abrir());
    }

    IEnumerator Abrir()
    {
        float elapsedTime = 0.0f;
        while (elapsedTime < tiempo)
        {
            elapsedTime += Time.deltaTime;
            transform.localPosition = Vector3.Lerp(posiciones[0], posiciones[1], elapsedTime / tiempo);
            yield return null;
        }
    }
}
