// Stand-in for Unity's UI, events, animation, audio and assets: components that hold their state so the
// game's code can run and the host can show it. Nothing is drawn or played; Sprite, Font and AudioClip
// are blank placeholders with a name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Font : Object { }
    public class AudioClip : Object { }
    public class Camera : Behaviour { }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    // The animator starts in its controller's default state. A trigger stays set until an update takes it,
    // one an update, to the state of that name (which a controller may prefix, as in BookMark_Disable); a
    // trigger that leads away from the current state goes first. normalizedTime counts seconds since the
    // trigger (clips last one second)
    public class Animator : Behaviour
    {
        public string defaultState = "";
        string state;
        readonly List<string> triggers = new List<string>();
        int nextFrame;
        float since;

        string State => state ?? defaultState;

        public void SetTrigger(string name)
        {
            Advance();
            if (triggers.Count == 0) nextFrame = Time.frameCount + 1;
            if (!triggers.Contains(name)) triggers.Add(name);
            since = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Advance();
            return new AnimatorStateInfo(State, Time.time - since);
        }

        void Advance()
        {
            for (; triggers.Count > 0 && Time.frameCount >= nextFrame; nextFrame++)
            {
                state = triggers.Find(t => t != State) ?? triggers[0];
                triggers.Remove(state);
            }
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        public float normalizedTime { get; }
        internal AnimatorStateInfo(string state, float time) { this.state = state; normalizedTime = time; }
        public bool IsName(string name) => state.Length > 0 && (name == state || name.EndsWith("_" + state));
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Quaternion.Inverse(rect.rotation) * ((Vector3)screenPoint - rect.position);
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => transform as RectTransform;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
        public TextAnchor alignment;
        public int resizeTextMaxSize;
    }

    public class RectMask2D : Behaviour { }

    public class Button : Behaviour
    {
        Image _image;
        public bool interactable = true;
        public Image image { get => _image ?? GetComponent<Image>(); set => _image = value; }
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }
}
