// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game's scripts
// call, plus UnityHost, the part that Unity itself plays (the scene, Resources, time). It renders
// nothing; objects, components, prefabs and timed calls behave as the scripts expect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Example")]

namespace UnityEngine
{
    public class Object
    {
        string mName;
        internal bool destroyed;

        public virtual string name { get { return mName; } set { mName = value; } }

        /// <summary>
        /// A non-GameObject is copied here as a shallow field copy that keeps the same gameObject.
        /// Unity instead clones the whole object a component sits on and returns the clone's
        /// component.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject prefab = original as GameObject;
            if (prefab == null)
                return (Object)original.MemberwiseClone();
            Dictionary<object, object> copies = new Dictionary<object, object>();
            GameObject copy = UnityHost.CopyHierarchy(prefab, copies);
            foreach (KeyValuePair<object, object> pair in copies)
                if (pair.Key is Component && !(pair.Key is Transform))
                    UnityHost.CopyFields(pair.Key, pair.Value, copies);
            UnityHost.BringToLife(copy);
            return copy;
        }

        /// <summary>
        /// Only a GameObject is destroyed in this stub, at once, with OnDestroy run before this
        /// returns. Unity also destroys components and delays destruction to the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
                UnityHost.Remove(gameObject);
        }

        /// <summary>
        /// A component passed here throws InvalidCastException. Unity accepts a component and keeps
        /// its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keptOnLoad = true;
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, null) || a.destroyed)
                return ReferenceEquals(b, null) || b.destroyed;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal bool keptOnLoad;
        internal readonly List<Component> components = new List<Component>();
        readonly Transform mTransform;

        /// <summary>
        /// A new GameObject here joins no scene and runs no Awake until BringToLife. Unity puts it
        /// in the active scene at once.
        /// </summary>
        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            mTransform = new Transform();
            mTransform.gameObject = this;
        }

        public Transform transform { get { return mTransform; } }
        public GameObject gameObject
        {
            get
            {
                if (destroyed)
                    throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
                return this;
            }
        }
        public bool activeSelf { get { return active; } }

        /// <summary>
        /// Only the flag changes; no OnEnable or OnDisable is called, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T)
                    return (T)(object)component;
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake at once on a component added to an active object. In this stub,
            // Awake waits for BringToLife, so a component added to an object already in the scene
            // is never woken.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// An undefined tag gives null here, whereas Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject gameObject in UnityHost.scene)
                if (gameObject.tag == tag && gameObject.isActiveInHierarchy())
                    return gameObject;
            return null;
        }

        internal bool isActiveInHierarchy()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (!t.gameObject.active)
                    return false;
            return true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            UnityHost.Invoke(this, methodName, time);
        }
    }

    public class Transform : Component
    {
        Transform mParent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation;

        public Vector3 position
        {
            // Only parent positions add up. Parent rotation and scale, which Unity applies, are
            // ignored.
            get { return mParent == null ? localPosition : mParent.position + localPosition; }
            set { localPosition = mParent == null ? value : value - mParent.position; }
        }

        public Transform parent
        {
            get { return mParent; }
            // Keeps localPosition, so the world position shifts with the new parent. Unity's
            // parent setter keeps the world position instead.
            set
            {
                if (mParent != null)
                    mParent.children.Remove(this);
                mParent = value;
                if (mParent != null)
                    mParent.children.Add(this);
            }
        }

        public Transform root { get { return mParent == null ? this : mParent.root; } }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    /// <summary>Keeps the Euler angles it was made from; nothing here rotates.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color blue { get { return new Color(0, 0, 1); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class RuntimeAnimatorController : Object { }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1);
        public Texture mainTexture;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float nearClipPlane = 0.3f;
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public string stateName;

        public void Play(string stateName)
        {
            this.stateName = stateName;
        }
    }

    /// <summary>Values live in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        /// <summary>
        /// Writes nothing, whereas Unity writes the values to disk.
        /// </summary>
        public static void Save() { }
        public static void DeleteAll() { values.Clear(); }

        static T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum SystemLanguage
    {
        Arabic, Chinese, ChineseSimplified, ChineseTraditional, Dutch, English, French, German, Greek,
        Italian, Japanese, Korean, Polish, Portuguese, Russian, Spanish, Swedish, Turkish, Unknown
    }

    public static class Application
    {
        /// <summary>The language of the current UI culture, e.g. fr-FR gives French.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                while (!culture.IsNeutralCulture && !culture.Equals(CultureInfo.InvariantCulture))
                    culture = culture.Parent;
                string languageName = string.Concat(Array.FindAll(culture.EnglishName.ToCharArray(), char.IsLetter));
                SystemLanguage language;
                return Enum.TryParse(languageName, out language) ? language : SystemLanguage.Unknown;
            }
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object asset;
            return assets.TryGetValue(path, out asset) ? asset : null;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    /// <summary>
    /// What Unity itself does for the scripts: the objects in the scene, the assets under Resources,
    /// Awake and Start, and the time that runs Invoke. The host (the example, the tests) calls it.
    /// </summary>
    public static class UnityHost
    {
        class TimedCall
        {
            public MonoBehaviour target;
            public string method;
            public float time;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
        static readonly List<TimedCall> calls = new List<TimedCall>();
        static float now;

        /// <summary>Builds the scene's objects again when the game loads a scene.</summary>
        public static Action sceneBuilder;

        public static void AddResource(string path, Object asset)
        {
            Resources.assets[path] = asset;
        }

        /// <summary>Puts a built object and its children in the scene: Awake now, Start queued.</summary>
        public static void BringToLife(GameObject root)
        {
            List<MonoBehaviour> woken = new List<MonoBehaviour>();
            AddToScene(root.transform, woken);
            foreach (MonoBehaviour behaviour in woken)
                Call(behaviour, "Awake");
            pendingStarts.AddRange(woken);
        }

        static void AddToScene(Transform t, List<MonoBehaviour> woken)
        {
            scene.Add(t.gameObject);
            foreach (Component component in t.gameObject.components)
                if (component is MonoBehaviour)
                    woken.Add((MonoBehaviour)component);
            foreach (Transform child in t.children)
                AddToScene(child, woken);
        }

        public static bool IsInScene(GameObject gameObject)
        {
            return scene.Contains(gameObject);
        }

        /// <summary>The component of that type on the newest object in the scene, else null.</summary>
        public static Component Find(Type type)
        {
            for (int i = scene.Count - 1; i >= 0; i--)
                foreach (Component component in scene[i].components)
                    if (type.IsInstanceOfType(component))
                        return component;
            return null;
        }

        /// <summary>Lets that many seconds pass: queued Starts first, then the Invokes that fall due.</summary>
        public static void Wait(float seconds)
        {
            float end = now + seconds;
            RunStarts();
            while (true)
            {
                TimedCall next = null;
                foreach (TimedCall call in calls)
                    if (call.time <= end && (next == null || call.time < next.time))
                        next = call;
                if (next == null)
                    break;
                calls.Remove(next);
                now = next.time;
                Call(next.target, next.method);
                RunStarts();
            }
            now = end;
        }

        /// <summary>Starts again from an empty scene, as a scene load does; DontDestroyOnLoad objects stay.</summary>
        public static void Reset()
        {
            // The old scene is removed at once, inside the LoadScene call. Unity completes a
            // LoadScene in the next frame.
            foreach (GameObject gameObject in scene.ToArray())
                if (gameObject.transform.parent == null && !gameObject.keptOnLoad)
                    Remove(gameObject);
            pendingStarts.Clear();
            calls.Clear();
        }

        internal static void Invoke(MonoBehaviour target, string method, float delay)
        {
            calls.Add(new TimedCall { target = target, method = method, time = now + delay });
        }

        internal static void Remove(GameObject gameObject)
        {
            if (!scene.Remove(gameObject))
                return;
            foreach (Transform child in gameObject.transform.children.ToArray())
                Remove(child.gameObject);
            gameObject.transform.parent = null;
            gameObject.destroyed = true;
            foreach (Component component in gameObject.components)
            {
                component.destroyed = true;
                pendingStarts.Remove(component as MonoBehaviour);
                calls.RemoveAll(call => call.target == component);
                if (component is MonoBehaviour)
                    Call((MonoBehaviour)component, "OnDestroy");
            }
        }

        static void RunStarts()
        {
            while (pendingStarts.Count > 0)
            {
                MonoBehaviour behaviour = pendingStarts[0];
                pendingStarts.RemoveAt(0);
                Call(behaviour, "Start");
            }
        }

        static void Call(MonoBehaviour target, string method)
        {
            MethodInfo info = target.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (info != null)
                info.Invoke(target, null);
        }

        internal static GameObject CopyHierarchy(GameObject original, Dictionary<object, object> copies)
        {
            // The copy keeps the original's name, whereas Unity appends (Clone).
            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.localRotation = original.transform.localRotation;
            foreach (Transform child in original.transform.children)
                CopyHierarchy(child.gameObject, copies).transform.parent = copy.transform;
            foreach (Component component in original.components)
            {
                Component componentCopy = (Component)Activator.CreateInstance(component.GetType(), true);
                copies[component] = componentCopy;
                copy.components.Add(componentCopy);
            }
            return copy;
        }

        /// <summary>Copies every field; a reference into the original hierarchy points at its copy.</summary>
        internal static void CopyFields(object original, object copy, Dictionary<object, object> copies)
        {
            // Every field is copied, private ones included. Unity's Instantiate copies only the
            // fields it serializes.
            for (Type type = original.GetType(); type != typeof(Object); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public |
                                                            BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(original);
                    Array array = value as Array;
                    if (array != null && value is Object[])
                    {
                        array = (Array)array.Clone();
                        for (int i = 0; i < array.Length; i++)
                            array.SetValue(CopyOf(array.GetValue(i), copies), i);
                        value = array;
                    }
                    field.SetValue(copy, CopyOf(value, copies));
                }
        }

        static object CopyOf(object value, Dictionary<object, object> copies)
        {
            object copy;
            return value != null && copies.TryGetValue(value, out copy) ? copy : value;
        }
    }
}
