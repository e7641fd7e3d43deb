// Stand-in for Unity's Input, Cursor and EventSystem: there is no keyboard or mouse here, so whoever
// drives the frames feeds them (Input.Tap, Input.Click); a tapped key is down and up in the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> queued = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        static bool clickQueued, clicked;

        public static Vector3 mousePosition { get; private set; }

        public static void Tap(KeyCode key) => queued.Add(key);
        public static void Click(Vector3 position) { mousePosition = position; clickQueued = true; }

        public static bool GetKey(KeyCode key) => pressed.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        /// <summary>
        /// True in the tapped frame, the same frame as GetKeyDown, unlike Unity, where GetKeyUp is
        /// true in the frame the key is released.
        /// </summary>
        public static bool GetKeyUp(string name)
        {
            foreach (var k in pressed) if (Name(k) == name) return true;
            return false;
        }
        public static bool GetMouseButtonDown(int button) => button == 0 && clicked;

        static string Name(KeyCode k) => k switch
        {
            KeyCode.LeftArrow => "left",
            KeyCode.RightArrow => "right",
            KeyCode.Escape => "escape",
            _ => k >= KeyCode.Alpha0 ? (k - KeyCode.Alpha0).ToString() : "",
        };

        internal static void BeginFrame()
        {
            pressed.UnionWith(queued); queued.Clear();
            clicked = clickQueued; clickQueued = false;
        }

        internal static void EndFrame() { pressed.Clear(); clicked = false; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; set; }
        public GameObject currentSelectedGameObject { get; private set; }

        public EventSystem() { current = this; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
        /// <summary>
        /// True whenever an object is selected; Unity instead tests whether the pointer is over UI.
        /// </summary>
        public bool IsPointerOverGameObject() => currentSelectedGameObject != null;
    }
}
