// Stand-in for the Unity engine: only the members that the game's scripts and the example call.
// Objects live in memory, a frame is run by Host.RunFrame, and Resources.Load reads what
// Host.PutResource put there. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        private static int lastId;
        private int id;
        internal bool destroyed;
        public string name;

        public int GetInstanceID()
        {
            return id != 0 ? id : id = ++lastId;
        }

        // As in Unity, a destroyed object equals null.
        private static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Clones the whole object (a GameObject, or the GameObject of a component) with its
        /// components and children; references inside the clone point into the clone.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent = null) where T : Object
        {
            var root = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            foreach (var go in root.Tree())
            {
                map[go] = (Object)go.MemberwiseClone();
                foreach (var c in go.components) map[c] = (Object)c.MemberwiseClone();
            }
            foreach (var clone in map.Values)
            {
                clone.id = 0;
                if (clone is MonoBehaviour mb) mb.awoken = false;
                for (var type = clone.GetType(); type != typeof(object); type = type.BaseType)
                    foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(clone, Relink(f.GetValue(clone), map));
            }
            var rootClone = (GameObject)map[root];
            rootClone.name = root.name + "(Clone)";
            rootClone.transform.parent = parent;
            if (rootClone.activeInHierarchy) rootClone.Enable();
            return (T)map[original];
        }

        private static object Relink(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var clone) ? clone : o;
            if (!(value is IList list) || !(value is Array || value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>)))
                return value;
            var copy = value is Array array ? (IList)array.Clone() : (IList)Activator.CreateInstance(value.GetType(), list);
            for (var i = 0; i < copy.Count; i++) copy[i] = Relink(copy[i], map);
            return copy;
        }

        /// <summary>
        /// Destroys at once, with the children and components; their coroutines stop.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            // No OnDestroy is called here, and a destroyed component stays in its GameObject's
            // list, so GetComponent can still return it. Unity calls OnDestroy and removes the
            // component.
            if (!(obj is GameObject root))
            {
                obj.destroyed = true;
                return;
            }
            root.transform.parent = null;
            foreach (var go in root.Tree())
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (var child in transform.children.ToArray())
                foreach (var go in child.gameObject.Tree()) yield return go;
        }

        /// <summary>
        /// As in Unity, a RectTransform replaces the Transform; add it before any parenting.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform t)
            {
                if (transform != null) components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            if (component is MonoBehaviour mb && activeInHierarchy) mb.Enable();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // As in Unity, only active objects are searched.
        public T GetComponentInChildren<T>() => Tree().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).FirstOrDefault();

        public void SetActive(bool value)
        {
            var wasActive = activeInHierarchy;
            activeSelf = value;
            if (!wasActive && activeInHierarchy) Enable();
        }

        // Awake once, then OnEnable, for every active behaviour in this object and its children.
        internal void Enable()
        {
            if (!activeSelf) return;
            foreach (var mb in components.OfType<MonoBehaviour>().ToArray()) mb.Enable();
            foreach (var child in transform.children.ToArray()) child.gameObject.Enable();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Transform : Component
    {
        private Transform _parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 position;

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
            }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;

        /// <summary>
        /// Only Awake and OnEnable are ever called here; Unity also calls Start, Update, OnDisable
        /// and OnDestroy.
        /// </summary>
        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            Call("OnEnable");
        }

        private void Call(string method)
        {
            // GetMethod with these flags misses a private Awake or OnEnable declared on a base
            // class, so a subclass never gets it called here; Unity calls it.
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
        }

        /// <summary>
        /// Runs the routine at once up to its first yield; Host.RunFrame resumes it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Here a routine starts even on an inactive object and returns nothing. Unity refuses
            // to start it on an inactive object and returns a Coroutine.
            Host.Start(this, routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitUntil
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    /// <summary>
    /// The host's side of the engine: the example and the tests run frames and put assets.
    /// </summary>
    public static class Host
    {
        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public Func<bool> ready;
        }

        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static double time;

        internal static void Start(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        private static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            var at = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            // Any other yielded value, including a nested IEnumerator, waits one frame here; Unity
            // runs a yielded IEnumerator to its end first.
            routine.ready = routine.body.Current is WaitUntil until ? until.predicate : () => time >= at;
        }

        /// <summary>
        /// Runs one frame of the given length: time moves on, and the coroutines that are due
        /// resume. Those of destroyed or inactive objects stop.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            time += seconds;
            foreach (var routine in routines.ToArray())
            {
                if (!routine.owner || !routine.owner.gameObject.activeInHierarchy) routines.Remove(routine);
                else if (routine.ready()) Step(routine);
            }
        }

        public static void PutResource(string path, Object asset)
        {
            resources[path] = asset;
        }

        internal static Object Load(string path) => resources.TryGetValue(path, out var asset) ? asset : null;
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => Host.Load(path) as T;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void LogWarning(object message, Object context = null) => Console.WriteLine("Warning: " + message + (context ? " (" + context.name + ")" : ""));
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Makes the asset as the engine loads one: no constructor runs, and its serialized fields
        /// are then set.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject => (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
    }

    public class Canvas : Component
    {
        public Camera worldCamera;
        public string sortingLayerName;
        public int sortingOrder;
    }

    public class Camera : Component
    {
        private static readonly List<Camera> cameras = new List<Camera>();
        public Camera() { cameras.Add(this); }
        // The first live camera stands for the one tagged MainCamera.
        public static Camera main => cameras.FirstOrDefault(c => c && c.gameObject.activeInHierarchy);
    }

    public class Animator : Component
    {
        // The triggers set, in order, for the host to read.
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public string sortingLayerName;
    }

    public class PropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class HeaderAttribute : PropertyAttribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : PropertyAttribute
    {
        public SpaceAttribute(float height) { }
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName;
        public string menuName;
    }
}
