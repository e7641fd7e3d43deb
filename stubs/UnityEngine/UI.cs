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

    // A trigger takes the animator, at its next update, to the state of that name (which a controller may
    // prefix, as in BookMark_Disable); normalizedTime counts seconds since the trigger (clips last one second)
    public class Animator : Behaviour
    {
        string state = "", next;
        int nextFrame;
        float since;

        public void SetTrigger(string name)
        {
            Advance();
            next = name; nextFrame = Time.frameCount + 1; since = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Advance();
            return new AnimatorStateInfo(state, Time.time - since);
        }

        void Advance()
        {
            if (next != null && Time.frameCount >= nextFrame) { state = next; next = null; }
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
