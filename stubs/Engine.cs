// Stand-in for the part of the Unity engine that the game's scripts call; Unity does not run here.
// A scene is a list of GameObjects, built by the start in example/ and run frame by frame by Engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;
        internal virtual bool Dead => destroyed;

        /// <summary>
        /// Only a GameObject original is handled here; Unity also takes a component, cloning its
        /// whole object and returning the copy's matching component.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = (original as GameObject).Copy(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy as T;
        }

        // A component stands for its GameObject.
        public static void Destroy(Object obj) => Of(obj).Remove();
        public static void DontDestroyOnLoad(Object obj) => Of(obj).kept = true;
        static GameObject Of(Object obj) => obj as GameObject ?? ((Component)obj).gameObject;

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).FirstOrDefault();

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        static Object Live(Object o) => o is null || o.Dead ? null : o;
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Unity also calls OnEnable or OnDisable on the object's scripts when this changes their
        /// activity; this stub calls neither.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        /// <summary>
        /// Here a method taking no parameter is not found, and nothing is logged when no script has
        /// the method; Unity also calls a parameterless method of that name and by default logs an
        /// error when no receiver exists.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in GetComponents<MonoBehaviour>()) Engine.Call(c, methodName, value);
        }

        internal GameObject Copy(Transform parent)
        {
            var go = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
            go.transform.position = transform.position;
            go.transform.parent = parent;
            foreach (var c in components.Skip(1))
            {
                var k = c.Clone();
                k.gameObject = go;
                go.components.Add(k);
            }
            foreach (var child in transform.children) child.gameObject.Copy(go.transform);
            return go;
        }

        internal void Remove()
        {
            destroyed = true;
            Engine.Objects.Remove(this);
            foreach (var child in transform.children.ToArray()) child.gameObject.Remove();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal override bool Dead => gameObject.destroyed;
        internal Component Clone() => (Component)MemberwiseClone();
        public override string ToString() => GetType().Name;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
        public override string ToString() => GetType().Name + (enabled ? "" : " (disabled)");
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.Invokes.Add((this, methodName, time));
    }

    public sealed class Transform : Component
    {
        Vector3 pos;
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Quaternion rotation = Quaternion.identity;

        // Children move with their parent.
        public Vector3 position
        {
            get => pos;
            set
            {
                var delta = value - pos;
                pos = value;
                foreach (var child in children) child.position += delta;
            }
        }

        public Transform parent
        {
            get => up;
            set
            {
                up?.children.Remove(this);
                up = value;
                value?.children.Add(this);
            }
        }
    }

    public class SerializeField : Attribute { }

    /// <summary>Runs the loaded scene: the scene list, frames, Invoke timers and scene loads.</summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static (string name, Action build)[] Scenes = { };
        internal static readonly List<(MonoBehaviour target, string method, float left)> Invokes = new List<(MonoBehaviour, string, float)>();
        internal static string pending;

        /// <summary>Replaces the scene with the one of that name, keeping DontDestroyOnLoad objects; its
        /// scripts get Awake, then Start, before the next frame.</summary>
        public static void Load(string name)
        {
            int index = Array.FindIndex(Scenes, s => s.name == name);
            if (index < 0)
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded");
                return;
            }
            foreach (var g in Objects.Where(g => !Root(g).kept).ToArray()) g.Remove();
            Invokes.RemoveAll(i => i.target.Dead);
            Application.loadedLevel = index;
            Scenes[index].build();
            Debug.Log("scene " + name + " loaded");
            foreach (var b in Behaviours()) Ready(b, false);
            foreach (var b in Behaviours()) Ready(b, true);
        }

        static GameObject Root(GameObject g) => g.transform.parent == null ? g : Root(g.transform.parent.gameObject);

        /// <summary>Runs one frame; true when it ended with a scene load.</summary>
        public static bool Frame()
        {
            Time.deltaTime = FrameTime * Time.timeScale;
            foreach (var b in Behaviours()) Ready(b, true);
            foreach (var b in Behaviours())
            {
                // Unity runs FixedUpdate on its own fixed timestep, zero or several times per
                // frame and not at all while timeScale is 0; here each ready script gets exactly
                // one call per frame, just before its Update.
                if (Ready(b, true)) Call(b, "FixedUpdate");
                if (Ready(b, true)) Call(b, "Update");
            }
            for (int i = 0; i < Invokes.Count; i++)
            {
                var (target, method, left) = Invokes[i];
                left -= Time.deltaTime;
                if (left > 0 && !target.Dead)
                {
                    Invokes[i] = (target, method, left);
                    continue;
                }
                Invokes.RemoveAt(i--);
                if (!target.Dead) Call(target, method);
            }
            foreach (var b in Behaviours()) if (Ready(b, true)) Call(b, "LateUpdate");
            Input.Clear();
            if (pending == null) return false;
            var name = pending;
            pending = null;
            Load(name);
            return true;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        /// <summary>Empties the scene and every stand-in's state, as a fresh start of the app.</summary>
        public static void Reset()
        {
            foreach (var g in Objects.ToArray()) g.Remove();
            Invokes.Clear();
            pending = null;
            Time.timeScale = 1;
            AudioListener.pause = false;
            PlayerPrefs.DeleteAll();
            Input.Clear();
            admob.Admob.instance = null;
            Heyzap.HZInterstitialAd.available = false;
            StartApp.StartAppWrapper.loaded = false;
            Advertisements.Advertisement.ready = false;
        }

        static Behaviour[] Behaviours() => Objects.SelectMany(g => g.GetComponents<Behaviour>()).ToArray();

        // Awake once the object is active; Start before the first update of an enabled component.
        static bool Ready(Behaviour b, bool start)
        {
            if (b.Dead || !b.gameObject.activeInHierarchy) return false;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (!start || !b.enabled || b.Dead) return false;
            if (!b.started)
            {
                b.started = true;
                Call(b, "Start");
            }
            return !b.Dead && b.enabled && b.gameObject.activeInHierarchy;
        }

        /// <summary>Calls a script's method by name; as in Unity, an exception is logged and the game goes on.</summary>
        public static void Call(Component c, string method, params object[] args)
        {
            var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null);
            try
            {
                m?.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + " in " + c.GetType().Name + "." + method + ": " + e.InnerException.Message);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();
        static string file;

        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            if (file != null) File.WriteAllLines(file, All.Select(p => p.Key + "=" + p.Value));
        }
        public static void DeleteAll() => ints.Clear();

        /// <summary>The start keeps the prefs in this file between runs, as a phone does.</summary>
        public static void Keep(string path)
        {
            file = path;
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var kv = line.Split('=');
                ints[kv[0]] = int.Parse(kv[1]);
            }
        }
        public static IEnumerable<KeyValuePair<string, int>> All => ints;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName => Engine.Scenes[loadedLevel].name;
        public static void LoadLevel(string name) => Engine.pending = name;
        public static void LoadLevel(int index) => Engine.pending = Engine.Scenes[index].name;
        public static void OpenURL(string url) => Console.WriteLine("link opened: " + url);
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogException(Exception exception) => Log(exception.GetType().Name + ": " + exception.Message);
        // Draws in the editor's scene view only, which a player never sees.
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color red => new Color { r = 1, a = 1 };
    }

    public static class Input
    {
        static readonly HashSet<string> down = new HashSet<string>();
        public static Vector3 mousePosition { get; private set; }
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());

        /// <summary>The start: a key held down for the next frame.</summary>
        public static void Press(string key) => down.Add(key);
        /// <summary>The start: a click (button Fire1) at a screen point for the next frame.</summary>
        public static void Click(Vector3 point)
        {
            mousePosition = point;
            down.Add("Fire1");
        }
        internal static void Clear() => down.Clear();
    }

    public enum KeyCode { H }
}
