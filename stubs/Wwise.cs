// Stand-in for the Wwise sound engine (Audiokinetic), a host the game posts to. Nothing is heard:
// every post, stop and RTPC value is recorded (AkSoundEngine.log) and printed (a line that repeats the one
// before it is not printed again); an event posted with a callback flag calls its callback once.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AkSoundEngine
{
    public static readonly List<string> log = new List<string>();

    public static void SetRTPCValue(string name, float value) => Record("RTPC " + name + " = " + value);

    internal static void Record(string line)
    {
        if (log.Count == 0 || log[log.Count - 1] != line) Console.WriteLine("[wwise] " + line);
        log.Add(line);
    }
}

public enum AkCallbackType : uint { AK_MusicSyncUserCue = 0x8000 }

public static class AkCallbackManager
{
    public delegate void EventCallback(object in_cookie, AkCallbackType in_type, object in_info);
}

namespace AK.Wwise
{
    public class Event
    {
        public string Name = "";

        public void Post(GameObject gameObject) => AkSoundEngine.Record("Post " + Name + " on " + gameObject?.name);

        public void Post(GameObject gameObject, uint flags, AkCallbackManager.EventCallback callback, object cookie = null)
        {
            Post(gameObject);
            if (flags != 0) callback?.Invoke(cookie, (AkCallbackType)flags, null);
        }

        public void Stop(GameObject gameObject, int transitionDuration = 0) =>
            AkSoundEngine.Record("Stop " + Name + " on " + gameObject?.name + " in " + transitionDuration + " ms");
    }
}
