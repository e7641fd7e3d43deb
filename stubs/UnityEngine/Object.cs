// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour,
// ScriptableObject). Unity is not here: this is a plain headless replacement that lets the game's code run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        /// <summary>
        /// Destruction happens at once here, with OnDisable sent immediately; Unity delays the
        /// actual destruction until after the current frame's update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) go.Destroy();
            else if (obj is Component c && c.gameObject != null) c.gameObject.RemoveComponent(c);
            else if (obj != null) obj.destroyed = true;
        }

        /// <summary>
        /// Any object, even a child, marks its whole root persistent here; Unity accepts only root
        /// objects or their components and warns for others.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.persistent = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go) return (T)(Object)go.Clone();
            // Only GameObjects can be copied in this stub; Unity's Instantiate also copies
            // components and assets such as ScriptableObjects.
            throw new NotSupportedException("Instantiate of " + original?.GetType().Name);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var go in GameObject.all)
                if (go.activeInHierarchy && go.GetComponent<T>() is T t) return t;
            return null;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("GameObject") { }
        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, so casts to RectTransform always succeed; in
            // Unity a new GameObject has a plain Transform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            all.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool CompareTag(string t) => tag == t;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy) Host.Activate(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t) return t;
            return default;
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (before != activeInHierarchy) Propagate(activeInHierarchy);
        }

        // activeInHierarchy of this object changed: components hear it, and so do active children
        internal void Propagate(bool now)
        {
            foreach (var c in components.ToArray())
                if (now) Host.Activate(c); else Host.Deactivate(c);
            foreach (var child in transform.children.ToArray())
                if (child.gameObject.active) child.gameObject.Propagate(now);
        }

        internal void RemoveComponent(Component c)
        {
            if (activeInHierarchy) Host.Deactivate(c);
            components.Remove(c);
            c.destroyed = true;
        }

        internal void Destroy()
        {
            if (destroyed) return;
            if (activeInHierarchy) Propagate(false);
            transform.SetParent(null, false);
            MarkDestroyed();
        }

        void MarkDestroyed()
        {
            destroyed = true;
            all.Remove(this);
            foreach (var c in components) c.destroyed = true;
            foreach (var child in transform.children) child.gameObject.MarkDestroyed();
        }

        // Instantiate: a deep copy of the hierarchy; references inside it point at the copies
        internal GameObject Clone()
        {
            var map = new Dictionary<Object, Object>();
            var copy = CloneTree(map, null);
            foreach (var c in map.Values) if (c is Component comp && !(comp is Transform)) Remap(comp, map);
            if (copy.activeInHierarchy) copy.Propagate(true);
            return copy;
        }

        GameObject CloneTree(Dictionary<Object, Object> map, Transform parent)
        {
            // The copy keeps the original's name; Unity appends "(Clone)" to the name of an
            // instantiated object.
            var go = new GameObject(name) { tag = tag, active = false };
            map[this] = go;
            var t = go.transform;
            t.localPosition = transform.localPosition; t.localRotation = transform.localRotation; t.localScale = transform.localScale;
            ((RectTransform)t).sizeDelta = ((RectTransform)transform).sizeDelta;
            map[transform] = t;
            foreach (var c in components)
            {
                if (c is Transform) continue;
                var cc = (Component)c.CloneMembers();
                cc.gameObject = go;
                if (cc is MonoBehaviour mb) mb.awoken = mb.started = false;
                go.components.Add(cc);
                map[c] = cc;
            }
            if (parent != null) t.SetParent(parent, false);
            foreach (var child in transform.children) child.gameObject.CloneTree(map, t);
            go.active = active;
            return go;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var m)) f.SetValue(c, m);
                    else if (v is IList list && !(v is string) && IsObjectList(f.FieldType))
                    {
                        IList copy = f.FieldType.IsArray ? (IList)((Array)v).Clone() : (IList)Activator.CreateInstance(f.FieldType, v);
                        for (int i = 0; i < copy.Count; i++)
                            if (copy[i] is Object e && map.TryGetValue(e, out var me)) copy[i] = me;
                        f.SetValue(c, copy);
                    }
                }
        }

        static bool IsObjectList(Type t) =>
            t.IsArray ? typeof(Object).IsAssignableFrom(t.GetElementType())
                      : t.IsGenericType && typeof(Object).IsAssignableFrom(t.GetGenericArguments()[0]);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject?.name ?? base.name; set { if (gameObject != null) gameObject.name = value; else base.name = value; } }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string t) => gameObject.CompareTag(t);
        internal object CloneMembers() => MemberwiseClone();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub: changing it sends no OnEnable or OnDisable, as Unity does
        /// when a behaviour is enabled or disabled.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
        }
        public void StopAllCoroutines() => Host.StopCoroutines(this);
        public static void print(object message) => Debug.Log(message);
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Only the constructor runs; Unity's CreateInstance also calls Awake and OnEnable on the
        /// new object.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenu : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }
}
