// Stand-in for the Unity engine: the scene, its messages, coroutines, clock, input and the types
// that src/ uses, written from how src/ calls them. It draws nothing; Engine runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// True for any non-null reference; Unity's also gives false for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object obj) => obj is not null;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name = "New Game Object", params Type[] components)
        {
            this.name = name;
            // Only RectTransform is read from the type list; Unity adds every listed component.
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Engine.Changed(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Awake and OnEnable wait for the next Engine.Frame; Unity runs them within AddComponent
        /// on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Matches the name only; Unity's Find also takes a PARENT/NAME path.
        /// </summary>
        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(o => o.name == name);
        /// <summary>
        /// Any tag is accepted; Unity throws for a tag missing from its tag list.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(o => o.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        /// <summary>
        /// Starts even on an inactive object; Unity refuses and logs an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.Step(coroutine);
            return coroutine;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float until;
        internal int frame;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Runs the scene as the engine's player loop would, one frame at a time.</summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static int frame;

        /// <summary>Empties the scene and sets the clock and the input back to zero.</summary>
        public static void Clear()
        {
            objects.Clear();
            coroutines.Clear();
            frame = 0;
            Time.time = 0;
            Input.Clear();
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(o => o.activeInHierarchy).ToList();

        static List<MonoBehaviour> Behaviours() =>
            Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Runs(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        /// <summary>One frame: Start, Update, coroutines, LateUpdate and OnGUI; then the clock moves on.</summary>
        public static void Frame(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime;
            foreach (var b in Behaviours()) Wake(b);
            var behaviours = Behaviours();
            foreach (var b in behaviours.Where(b => !b.started && Runs(b)).ToList())
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours) if (b.started && Runs(b)) Send(b, "Update");
            foreach (var c in coroutines.ToList())
                if (coroutines.Contains(c) && c.frame < frame && Time.time >= c.until) Step(c);
            foreach (var b in behaviours) if (b.started && Runs(b)) Send(b, "LateUpdate");
            foreach (var b in behaviours) if (b.started && Runs(b)) Send(b, "OnGUI");
            Time.time += deltaTime;
            Input.Clear();
        }

        internal static void Changed(GameObject obj)
        {
            // Deactivation sends no OnDisable here, unlike Unity; coroutines of objects now
            // inactive stop, as in Unity.
            if (!obj.activeInHierarchy)
            {
                coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
                return;
            }
            foreach (var b in Subtree(obj.transform).SelectMany(t => t.gameObject.components.OfType<MonoBehaviour>()).ToList())
                if (!b.awake) Wake(b);
                else if (Runs(b)) Send(b, "OnEnable");
        }

        static IEnumerable<Transform> Subtree(Transform t) => new[] { t }.Concat(t.children.SelectMany(Subtree));

        static void Wake(MonoBehaviour b)
        {
            if (b.awake || !b.gameObject.activeInHierarchy) return;
            b.awake = true;
            Send(b, "Awake");
            if (Runs(b)) Send(b, "OnEnable");
        }

        static void Send(MonoBehaviour b, string message)
        {
            var key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                for (var t = b.GetType(); method == null && t != null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[key] = method;
            }
            if (method != null) Run(() => method.Invoke(b, null));
        }

        /// <summary>Runs an action; an exception is printed, as the engine logs it, and the frame goes on.</summary>
        public static void Run(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }

        internal static void Step(Coroutine c)
        {
            coroutines.Remove(c);
            Run(() =>
            {
                if (!c.routine.MoveNext()) return;
                c.until = Time.time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
                c.frame = frame;
                coroutines.Add(c);
            });
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    public enum KeyCode { None, Escape }

    /// <summary>The start sets the keys and the mouse for one frame; Engine.Frame clears them after it.</summary>
    public static class Input
    {
        public static bool backButtonLeavesApp = true;
        public static Vector3 mousePosition;
        public static KeyCode keyDown;
        public static bool mouseDown, mouseHeld, mouseUp;

        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;

        internal static void Clear()
        {
            keyDown = KeyCode.None;
            mouseDown = mouseHeld = mouseUp = false;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed values; Unity reports the real window size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class GUI
    {
        /// <summary>True in the frame of a press inside position, which counts from the top left.</summary>
        public static bool Button(Rect position, Texture image) =>
            Input.mouseDown && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class Mathf
    {
        /// <summary>
        /// An empty list throws here; Unity's Min and Max give 0.
        /// </summary>
        public static float Min(params float[] values) => values.Min();
        public static float Max(params float[] values) => values.Max();
        public static int FloorToInt(float f) => (int)Math.Floor(f);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 angles;
        /// <summary>
        /// A plain field: moving a parent does not move its children, unlike Unity's world
        /// position.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>Kept in [0, 360), as the engine reports it.</summary>
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float angle) => ((angle % 360) + 360) % 360;

        public void Rotate(float x, float y, float z) =>
            eulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
    }

    public class Camera : Behaviour
    {
        public static Camera main =>
            Engine.Live().Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        /// <summary>
        /// Needs no clip and isPlaying never turns false again; Unity plays nothing without a clip
        /// and stops at its end.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class AudioListener : Behaviour { }

    public enum FilterMode { Point, Bilinear, Trilinear }

    public class Texture : Object
    {
        public FilterMode filterMode = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        /// <summary>Reads an image file; throws when it is not an image.</summary>
        internal static Texture2D Read(string path)
        {
            StbImageSharp.ImageResult.FromMemory(File.ReadAllBytes(path));
            return new Texture2D { name = Path.GetFileNameWithoutExtension(path) };
        }
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public static class Resources
    {
        /// <summary>A texture from the Resources folder beside the program, or null when there is none.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            return File.Exists(file) ? Texture2D.Read(file) : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { }
}
