/*
 * Wwise music test harness driven by number keys. Start posts the music-initialization event with
 * a user-cue callback, and the callback stops that event with a 3000 ms transition. Keys 1 to 6
 * post the music state events, 8 and 9 start and stop the ambience, and 0 posts the initialization
 * event again.
 */
using AK.Wwise;
using UnityEngine;

public class WwiseGuido : MonoBehaviour
{
    public AK.Wwise.Event InitializeMusic;
    public AK.Wwise.Event SetMusicState01;
    public AK.Wwise.Event SetMusicState02;
    public AK.Wwise.Event SetMusicState03;
    public AK.Wwise.Event SetMusicState04;
    public AK.Wwise.Event SetMusicState05;
    public AK.Wwise.Event SetMusicStateEnd;
    public AK.Wwise.Event PlayAmbience;
    public AK.Wwise.Event StopAmbience;
    public AK.Wwise.Event TestEvent;
    public GameObject AkMusic;
    public GameObject AkAmbience;
    public GameObject AkTest;
    bool HasPlayed;
    bool HasPlayedCallback;

	void Start ()
    {
        InitializeMusic.Post(AkMusic, (uint)AkCallbackType.AK_MusicSyncUserCue, CallbackFunction);
	}

    /// <summary>
    /// Runs for the user cue requested when the event was posted; the cookie, type and info
    /// arguments are not used.
    /// </summary>
    void CallbackFunction(object in_cookie, AkCallbackType in_type, object in_info)
    {
        print("Callback");
        InitializeMusic.Stop(AkMusic, 3000);
    }

    void PlayCallbackTest()
    {
        // HasPlayedCallback is never cleared, so key 0 posts the event at most once per component.
        if (!HasPlayedCallback)
        {
            InitializeMusic.Post(AkMusic, (uint)AkCallbackType.AK_MusicSyncUserCue, CallbackFunction);
            HasPlayedCallback = true;
        }
    }

    void PlayAmbienceSound()
    {
        // HasPlayed pairs play and stop: key 8 posts play only when the flag is clear, and key 9
        // posts stop only when it is set. Holding either key therefore sends its event once.
        if (!HasPlayed)
        {
            PlayAmbience.Post(AkAmbience);
            HasPlayed = true;
        }
    }

    void StopAmbienceSound()
    {
        if (HasPlayed)
        {
            StopAmbience.Post(AkAmbience);
            HasPlayed = false;
        }
    }

	void Update ()
    {
	    // GetKey is true on every frame a key is held, so the state events are posted again each
	    // frame while their key is down.
	    if (Input.GetKey(KeyCode.Alpha1))
        {
            SetMusicState01.Post(AkMusic);
        }

        if (Input.GetKey(KeyCode.Alpha2))
        {
            SetMusicState02.Post(AkMusic);
        }

        if (Input.GetKey(KeyCode.Alpha3))
        {
            SetMusicState03.Post(AkMusic);
        }

        if (Input.GetKey(KeyCode.Alpha4))
        {
            SetMusicState04.Post(AkMusic);
        }

        if (Input.GetKey(KeyCode.Alpha5))
        {
            SetMusicState05.Post(AkMusic);
        }

        if (Input.GetKey(KeyCode.Alpha6))
        {
            SetMusicStateEnd.Post(AkMusic);
        }

        if (Input.GetKey(KeyCode.Alpha8))
        {
            PlayAmbienceSound();
        }

        if (Input.GetKey(KeyCode.Alpha9))
        {
            StopAmbienceSound();
        }

        if (Input.GetKey(KeyCode.Alpha0))
        {
            PlayCallbackTest();
        }
    }
}
