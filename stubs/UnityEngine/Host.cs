// Stand-in for Unity's player loop. Nothing runs by itself: the host (the start, a test) calls
// Host.Frame() or Host.Run(seconds) to advance simulated time, one fixed step a frame, without sleeping.
// Awake/OnEnable/OnDisable follow activation, Start runs before a behaviour's first Update, and
// coroutines resume after Update, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float step = 0.02f;
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<(string name, AsyncOperation op)> pendingLoads = new List<(string, AsyncOperation)>();

        // Build settings: a scene's index is the order it was added in
        public static void AddScene(string name, Action build) => scenes.Add((name, build));
        internal static string SceneName(int index) => scenes[index].name;

        public static void LoadScene(string name)
        {
            foreach (var go in GameObject.all.ToArray())
                if (go.transform.parent == null && !go.persistent && !go.destroyed) go.Destroy();
            scenes.Find(s => s.name == name).build();
        }

        internal static void QueueLoad(string name, AsyncOperation op) => pendingLoads.Add((name, op));

        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - step / 2; t += step) Frame();
        }

        public static void Frame()
        {
            var loads = pendingLoads.ToArray();
            pendingLoads.Clear();
            foreach (var (name, op) in loads)
            {
                LoadScene(name);
                op.isDone = true;
            }
            Time.time += step;
            Time.frameCount++;
            Input.BeginFrame();
            foreach (var b in behaviours.ToArray())
                if (!b.started && Alive(b))
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
                }
            // Only Start and Update are sent by this host; Unity also sends FixedUpdate,
            // LateUpdate and other per-frame messages, which behaviours here never receive.
            foreach (var b in behaviours.ToArray())
                if (b.started && Alive(b)) Call(b, "Update");
            foreach (var co in coroutines.ToArray())
                if (!co.done && co.Ready()) Step(co);
            Input.EndFrame();
        }

        // Clears the whole world: for a fresh start in the same process
        public static void Reset()
        {
            foreach (var go in GameObject.all.ToArray()) if (go.transform.parent == null) go.Destroy();
            behaviours.Clear(); coroutines.Clear(); scenes.Clear(); pendingLoads.Clear();
            Time.time = 0; Time.frameCount = 0;
            Resources.Clear();
        }

        static bool Alive(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        internal static void Activate(Component c)
        {
            if (!(c is MonoBehaviour b)) return;
            if (!b.awoken)
            {
                b.awoken = true;
                behaviours.Add(b);
                Call(b, "Awake");
            }
            if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
        }

        internal static void Deactivate(Component c)
        {
            if (!(c is MonoBehaviour b) || !b.awoken) return;
            if (b.enabled) Call(b, "OnDisable");
            StopCoroutines(b);
            // A destroyed behaviour only gets OnDisable here; Unity would also send it OnDestroy.
            if (b.gameObject.destroyed || c.destroyed) behaviours.Remove(b);
        }

        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        static object Call(MonoBehaviour b, string message)
        {
            var key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out var m))
                messages[key] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null) return null;
            try { return m.Invoke(b, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        public static bool IsRunningCoroutines(MonoBehaviour owner) => coroutines.Exists(co => co.owner == owner);

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines.ToArray())
                if (co.owner == owner) { co.done = true; coroutines.Remove(co); }
        }

        static void Step(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more || co.done) { co.done = true; coroutines.Remove(co); return; }
            co.Wait(co.routine.Current);
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool done;
        int resumeFrame;
        float resumeTime;
        object waitingOn;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        internal void Wait(object what)
        {
            resumeFrame = Time.frameCount + 1;
            resumeTime = what is WaitForSeconds w ? Time.time + w.seconds : 0;
            waitingOn = what;
        }

        internal bool Ready()
        {
            if (Time.frameCount < resumeFrame) return false;
            if (waitingOn is AsyncOperation op) return op.isDone;
            if (waitingOn is Coroutine c) return c.done;
            return Time.time >= resumeTime - 0.0001f;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Ignored by this stub: a queued load always completes on the next frame, whereas in Unity
        /// a false value holds the scene back from activating.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one step of 0.02 seconds every frame, unlike Unity, where deltaTime follows the
        /// real time each frame took.
        /// </summary>
        public static float deltaTime => Host.step;
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
