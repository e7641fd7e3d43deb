/*
 * Posts Wwise events by id, where the id is the index into eventos. PlayMusic also records the id
 * in musicas, so StopMusic can stop every recorded one and clear the list. SetEvent additionally
 * records the id as lastEvent.
 */
using System.Collections.Generic;
using UnityEngine;

//Ids de los eventos de Wwise que CAP04 usa por nombre
public enum Music { Dia = 14, Noche = 16, ReinicioTiempo = 22, SilenciantsRun = 24, SilencioPres = 26, Tension1 = 29, TensionAndando = 34 }
public enum Ambience { Ambiente4 = 39 }

//Cada metodo postea en Wwise el evento del id que recibe
public class WwiseMusicPlayer : MonoBehaviour
{
    public AK.Wwise.Event[] eventos;
    public AK.Wwise.Event finDeMusica;
    public int lastEvent;
    private List<int> musicas = new List<int>();

    public void SetEvent(int id)
    {
        lastEvent = id;
        eventos[id].Post(gameObject);
    }

    public void PlayMusic(int id)
    {
        musicas.Add(id);
        eventos[id].Post(gameObject);
    }

    public void StopThisMusic(int id)
    {
        // List.Remove drops only the first record, so after two PlayMusic calls with one id, one
        // record remains for StopMusic.
        musicas.Remove(id);
        eventos[id].Stop(gameObject);
    }

    public void StopMusic()
    {
        foreach (int id in musicas)
        {
            eventos[id].Stop(gameObject);
        }
        musicas.Clear();
    }

    public void SetMusicEnd()
    {
        finDeMusica.Post(gameObject);
    }

    public void PlayAmbience(int id)
    {
        eventos[id].Post(gameObject);
    }

    public void StopAmbience(int id)
    {
        eventos[id].Post(gameObject);
    }

    public void PlayFX(int id)
    {
        eventos[id].Post(gameObject);
    }
}
