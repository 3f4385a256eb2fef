// Stand-in for the Unity engine, which can't be had here. It holds only the types and members that
// the project's scripts call, plus the least of Unity's own side that lets them run outside Unity:
// GameObjects with components, SetActive calling OnEnable/OnDisable, and Engine, whose frames
// advance a clock, call Update and OnGUI, resume coroutines and carry a click. No rendering,
// physics or animation: an Animator keeps the triggers and floats it is given, and a Collider
// is hit where its screen rectangle holds the point.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf)
                component.Send("OnEnable");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        internal List<Component> Components => new List<Component>(components);

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            Engine.Print(name + (value ? " shown" : " hidden"));
            if (!value)
                Engine.coroutines.RemoveAll(c => c.owner.gameObject == this);
            foreach (Component component in Components)
                component.Send(value ? "OnEnable" : "OnDisable");
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        internal void Send(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, null);
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Coroutine { owner = this, routine = routine });
        }
    }

    public class Animator : Component
    {
        public readonly List<string> triggers = new List<string>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
            Engine.Print(gameObject.name + " animator: trigger " + name);
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
            Engine.Print(gameObject.name + " animator: " + name + " = " + value);
        }

        public float GetFloat(string name)
        {
            floats.TryGetValue(name, out float value);
            return value;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioClip
    {
        public string name;
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class TextAsset
    {
        public string name;
        public string text;

        public TextAsset(string name, string text)
        {
            this.name = name;
            this.text = text;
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
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    /// <summary>A ray through a screen point, straight into the scene.</summary>
    public struct Ray
    {
        public Vector3 origin;
    }

    public class Camera : Component
    {
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = position };
        }
    }

    /// <summary>Hit where the object shows on screen, given by screenRect.</summary>
    public class Collider : Component
    {
        public Rect screenRect;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            foreach (GameObject gameObject in GameObject.all)
            {
                Collider collider = gameObject.GetComponent<Collider>();
                if (gameObject.activeSelf && collider != null && collider.screenRect.Contains(ray.origin))
                {
                    hitInfo.collider = collider;
                    return true;
                }
            }
            return false;
        }
    }

    public static class Input
    {
        internal static bool clicked;
        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && clicked;
        }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            return Input.clicked && position.Contains(Input.mousePosition);
        }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Time
    {
        public static float time, deltaTime;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            ints.TryGetValue(key, out int value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print(message.ToString());
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Unity's side of a running scene: the frame loop with its clock, coroutines and a click.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 0.1f;

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float resumeAt;
        }

        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal static void Print(string line)
        {
            Console.WriteLine($"[{Time.time:0.0}s] {line}");
        }

        internal static void Resume(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            if (!coroutine.routine.MoveNext())
                return;
            coroutine.resumeAt = After((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0f);
            coroutines.Add(coroutine);
        }

        /// <summary>The clock time that many seconds from now, rounded so that sums of frames meet it.</summary>
        static float After(float seconds)
        {
            return (float)Math.Round(Time.time + seconds, 3);
        }

        static void SendToActive(string message)
        {
            foreach (GameObject gameObject in new List<GameObject>(GameObject.all))
                foreach (Component component in gameObject.Components)
                    if (gameObject.activeSelf && component is MonoBehaviour)
                        component.Send(message);
        }

        /// <summary>One frame: the clock advances, then Update, due coroutines and OnGUI run.</summary>
        public static void Step()
        {
            Time.deltaTime = FrameTime;
            Time.time = After(FrameTime);
            if (Input.clicked)
                Print($"click at ({Input.mousePosition.x}, {Input.mousePosition.y})");
            SendToActive("Update");
            foreach (Coroutine coroutine in new List<Coroutine>(coroutines))
                if (coroutines.Contains(coroutine) && coroutine.resumeAt <= Time.time)
                    Resume(coroutine);
            SendToActive("OnGUI");
        }

        /// <summary>Frames for that many seconds of clock time.</summary>
        public static void Wait(float seconds)
        {
            for (int frame = (int)Math.Round(seconds / FrameTime); frame > 0; frame--)
                Step();
        }

        /// <summary>One frame in which the left mouse button goes down at a screen point.</summary>
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.clicked = true;
            Step();
            Input.clicked = false;
        }

        /// <summary>Unloads every object and coroutine and sets the clock back to zero.</summary>
        public static void Reset()
        {
            GameObject.all.Clear();
            coroutines.Clear();
            Time.time = 0;
        }
    }
}
