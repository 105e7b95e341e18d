// Stand-in for the Unity engine, the game's host, which is not rebuilt here: only the members that src/
// and the dialog stand-in call. Engine is the host's own part: it runs frames and clears the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj) => Engine.Remove(obj);

        public static void DestroyImmediate(Object obj) => Engine.Remove(obj);
    }

    public class GameObject : Object
    {
        public bool active = true;
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Light light => GetComponent<Light>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            // As the engine's serializer does, no public string or array field is left null.
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.GetValue(component) == null && field.FieldType == typeof(string))
                    field.SetValue(component, string.Empty);
                else if (field.GetValue(component) == null && field.FieldType.IsArray)
                    field.SetValue(component, Array.CreateInstance(field.FieldType.GetElementType(), 0));
            components.Add(component);
            Engine.fresh.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        /// <summary>Calls the method on each component that has it, as the engine and the scene do.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
                Engine.Call(component, methodName, value == null ? new object[0] : new[] { value });
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.active && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.audio;
        public Light light => gameObject.light;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => new Engine.Coroutine(this, routine).Step();

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;

        public void LookAt(Transform target)
        {
            var d = target.position - position;
            eulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object { }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Collider : Component { }

    // Positions and sizes that no caller reads back: taken and left alone.
    public struct Vector2
    {
        public Vector2(float x, float y) { }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1, 1, 1, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
        public static Color red => new Color(1, 0, 0, 1);
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height) { }
    }

    public struct Resolution
    {
        public int width, height;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation
    {
        internal int doneFrame;

        public bool isDone => Engine.frame >= doneFrame;
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static bool isEditor;

        // No scene files exist: loading a level names it and logs it.
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Debug.Log("Loaded level " + name);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            LoadLevel(name);
            return new AsyncOperation { doneFrame = Engine.frame + 1 };
        }

        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteKey(string key) => prefs.Remove(key);
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static int GetInt(string key) => prefs.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static float GetFloat(string key) => prefs.TryGetValue(key, out var value) && value is float f ? f : 0;
        public static string GetString(string key) => prefs.TryGetValue(key, out var value) && value is string s ? s : string.Empty;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Screen
    {
        public static int width, height;
        public static Resolution currentResolution;

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float deltaTime, time;
    }

    public static class GUI
    {
        public static Color color = Color.white;
        /// <summary>What the last OnGUI pass drew: labels, button labels and textures.</summary>
        public static readonly List<object> drawn = new List<object>();
        internal static string pressed, typed;

        /// <summary>The host's click: the next OnGUI pass answers true for the buttons with this label.</summary>
        public static void Press(string label) => pressed = label;

        /// <summary>The host's typing: the next OnGUI pass's text fields hold this text.</summary>
        public static void Type(string text) => typed = text;

        public static bool Button(Rect position, string text) => GUILayout.Button(text);

        public static void DrawTexture(Rect position, Texture image) => drawn.Add(image);
    }

    public static class GUILayout
    {
        public static bool Button(string text)
        {
            GUI.drawn.Add(text);
            return text == GUI.pressed;
        }

        public static void Label(string text) => GUI.drawn.Add(text);

        public static string TextField(string text) => GUI.typed ?? text;

        public static void BeginHorizontal() { }

        public static void EndHorizontal() { }

        public static void Space(float pixels) { }
    }

    /// <summary>The host's part: runs the scene in fixed frames, and clears it between runs.</summary>
    public static class Engine
    {
        public const float frameTime = 0.02f;
        internal static int frame;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> fresh = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void Run(float seconds)
        {
            for (var last = frame + (int)Math.Round(seconds / frameTime); frame < last;)
            {
                frame++;
                Time.deltaTime = frameTime;
                Time.time = frame * frameTime;
                var starting = fresh.FindAll(Live);
                fresh.RemoveAll(starting.Contains);
                // Main is UnityScript's code outside functions; it runs before Start.
                starting.ForEach(c => Call(c, "Main"));
                starting.ForEach(c => Call(c, "Start"));
                Each("FixedUpdate");
                Each("Update");
                foreach (var routine in coroutines.ToArray())
                    if (Live(routine.owner) && routine.Ready)
                        routine.Step();
                GUI.drawn.Clear();
                Each("OnGUI");
                GUI.pressed = GUI.typed = null;
            }
        }

        public static void Reset()
        {
            frame = 0;
            Time.time = 0;
            objects.Clear();
            fresh.Clear();
            coroutines.Clear();
            PlayerPrefs.prefs.Clear();
            GUI.drawn.Clear();
            Application.loadedLevelName = null;
            Application.isEditor = false;
        }

        static void Each(string method)
        {
            foreach (var gameObject in objects.ToArray())
                foreach (var component in gameObject.components.ToArray())
                    if (Live(component))
                        Call(component, method);
        }

        static bool Live(Component c) =>
            c.gameObject.active && objects.Contains(c.gameObject) && c.gameObject.components.Contains(c) && !(c is Behaviour b && !b.enabled);

        internal static void Remove(Object obj)
        {
            if (obj is GameObject gameObject)
                objects.Remove(gameObject);
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
        }

        /// <summary>Calls a method by its name; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Call(Component component, string method, params object[] args)
        {
            foreach (var m in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (m.Name == method && m.GetParameters().Length == args.Length)
                {
                    if (m.Invoke(component, args) is IEnumerator routine)
                        ((MonoBehaviour)component).StartCoroutine(routine);
                    return;
                }
        }

        internal class Coroutine
        {
            internal readonly MonoBehaviour owner;
            readonly IEnumerator routine;
            object waitingFor;
            float resumeAt;
            int steppedFrame;

            internal Coroutine(MonoBehaviour owner, IEnumerator routine)
            {
                this.owner = owner;
                this.routine = routine;
                coroutines.Add(this);
            }

            internal bool Ready =>
                steppedFrame < frame && Time.time >= resumeAt - 0.001f && !(waitingFor is AsyncOperation operation && !operation.isDone);

            internal void Step()
            {
                steppedFrame = frame;
                if (!routine.MoveNext())
                {
                    coroutines.Remove(this);
                    return;
                }
                waitingFor = routine.Current;
                resumeAt = waitingFor is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            }
        }
    }
}
