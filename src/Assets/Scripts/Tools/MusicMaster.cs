/*
 * Cross-fades between the main music source and a death song over one second of frame time.
 * FadeToDeath starts the death song and ramps it up while the main music ramps down.
 * ReturnToMainSong runs the reverse ramp without stopping either source. StartMainSong stops the
 * death song and restarts the main music at full volume.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MusicMaster : Singleton<MusicMaster>
{
    public AudioClip[] pistas;
    public AudioSource music;
    public AudioSource deathSong;
    public AudioSource _currentSong;

    private YieldInstruction fadeInstruction = new YieldInstruction();


    public void StartMainSong()
    {
        if (deathSong.isPlaying) deathSong.Stop();

        music.volume = 1;
        music.Play();
    }

    IEnumerator FadeOut()
    {
        float elapsedTime = 0.0f;
        while (elapsedTime < 1.0f)
        {
            // Yielding a plain YieldInstruction waits one frame, so the volumes step once per
            // frame. Clamp01 keeps both within 0..1 when the last deltaTime pushes elapsedTime
            // past 1.
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;

            deathSong.volume = Mathf.Clamp01(elapsedTime / 1.0f);
            music.volume = 1 - Mathf.Clamp01(elapsedTime / 1.0f);
        }
    }

    IEnumerator FadeIn()
    {
        float elapsedTime = 0.0f;
        while (elapsedTime < 1.0f)
        {
            yield return fadeInstruction;
            elapsedTime += Time.deltaTime;

            music.volume = Mathf.Clamp01(elapsedTime / 1.0f);
            deathSong.volume = 1 - Mathf.Clamp01(elapsedTime / 1.0f);


        }
    }

    public void FadeToDeath()
    {
        deathSong.Play();
        StartCoroutine("FadeOut");
    }

    public void ReturnToMainSong()
    {
        StartCoroutine("FadeIn");
    }
}
