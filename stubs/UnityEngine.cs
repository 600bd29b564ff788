// Stand-in for the Unity engine (UnityEngine), which is not on this machine: only the members that
// the game, its start and its tests call. Engine holds the scene and runs the frames that Unity
// would run; the start drives them. Sounds, log lines and opened addresses are printed.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, due = Engine.now + time });
        }

        /// <summary>
        /// Returns nothing here; Unity's StartCoroutine returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        /// <summary>
        /// Calls a message such as Awake or Update by name, private ones included, as Unity does.
        /// </summary>
        internal void Send(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, System.Type.EmptyTypes, null);
            // A missing method is skipped without a word; Unity's Invoke logs an error for a
            // method it cannot call, though a missing message such as Update is silent there too.
            if (method != null)
            {
                method.Invoke(this, null);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Neither Awake nor OnEnable runs here, even on an active object of a loaded scene, so a
        /// component added late waits until its object is next activated and only then can start;
        /// Unity calls both inside AddComponent.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy)
            {
                Engine.Changed(this, !was);
            }
        }

        /// <summary>
        /// Calls the method on every component that has it, private ones included, with the
        /// argument converted to its parameter; an error is logged when none has it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            // Inactive objects get the message too, unlike Unity, which sends no messages to
            // inactive objects.
            foreach (Component component in components.ToArray())
            {
                foreach (MethodInfo method in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    if (method.Name == methodName && parameters.Length == (value == null ? 0 : 1))
                    {
                        method.Invoke(component, value == null ? null
                            : new[] { System.Convert.ChangeType(value, parameters[0].ParameterType, CultureInfo.InvariantCulture) });
                        received = true;
                        break;
                    }
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// Kept apart from the parent's: moving a parent leaves its children where they are, unlike
        /// Unity, where position is in world space and children move with their parent.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform value)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = value;
            if (value != null)
            {
                value.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    /// <summary>
    /// The scene and its frames: what Unity's player loop does for this game.
    /// </summary>
    public static class Engine
    {
        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double due;
        }

        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Call> invokes = new List<Call>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static double now;
        internal static float delta;
        static int frame;
        static bool loaded;

        /// <summary>
        /// Empties the scene, so that a new one can be built and loaded.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            now = 0;
            frame = 0;
            loaded = false;
        }

        /// <summary>
        /// Loads the scene: Awake and OnEnable on every active object, then every Start.
        /// </summary>
        public static void Load()
        {
            loaded = true;
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    Enable(go);
                }
            }
            RunStarts();
        }

        /// <summary>
        /// One frame: pending Starts, the Updates of active components, then due Invokes and
        /// coroutines.
        /// </summary>
        public static void Step(float seconds)
        {
            frame++;
            delta = seconds;
            now += seconds;
            RunStarts();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.Send("Update");
                }
            }
            foreach (Call call in invokes.ToArray())
            {
                if (call.due <= now + 1e-6)
                {
                    invokes.Remove(call);
                    call.owner.Send(call.method);
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner != null && !routine.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(routine);
                }
                else if (routine.frame <= frame && routine.due <= now + 1e-6)
                {
                    Resume(routine);
                }
            }
        }

        /// <summary>
        /// Runs the routine up to its first yield; a null owner is never stopped (tweens).
        /// </summary>
        public static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Resume(routine);
        }

        static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frame + 1;
            routine.due = routine.body.Current is WaitForSeconds wait ? now + wait.seconds : 0;
        }

        internal static void Changed(GameObject go, bool active)
        {
            if (!loaded)
            {
                return;
            }
            if (active)
            {
                Enable(go);
            }
            else
            {
                // OnDisable goes to disabled behaviours too, while Unity sends it only to enabled
                // ones.
                foreach (MonoBehaviour behaviour in Behaviours(go))
                {
                    behaviour.Send("OnDisable");
                }
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                GameObject child = go.transform.GetChild(i).gameObject;
                if (child.activeSelf)
                {
                    Changed(child, active);
                }
            }
        }

        static void Enable(GameObject go)
        {
            foreach (MonoBehaviour behaviour in Behaviours(go))
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    behaviour.Send("Awake");
                }
                // OnEnable is sent even to a disabled behaviour, unlike Unity, which calls it only
                // on enabled ones; Awake on a disabled one matches Unity.
                behaviour.Send("OnEnable");
            }
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && behaviour.awoken && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
        }

        static List<MonoBehaviour> Behaviours(GameObject only = null)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in only == null ? objects.ToArray() : new[] { only })
            {
                foreach (Component component in go.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        list.Add(behaviour);
                    }
                }
            }
            return list;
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

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float k)
        {
            return new Vector3(a.x * k, a.y * k, a.z * k);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is left out, as in Unity.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            get { return Engine.delta; }
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// A blank placeholder clip: it plays for length seconds and makes no sound.
    /// </summary>
    public class AudioClip : Object
    {
        public float length = 1;
    }

    public class Sprite : Object
    {
    }

    /// <summary>
    /// This engine's speaker: each sound that plays is printed with its source and clip.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        double end = -1;

        public bool isPlaying
        {
            get { return Engine.now < end; }
        }

        public void Play()
        {
            end = Engine.now + (clip == null ? 0 : clip.length);
            string source = (transform.parent == null ? "" : transform.parent.gameObject.name + "/") + gameObject.name;
            System.Console.WriteLine("sound: " + source + " plays " + (clip == null ? "nothing" : clip.name));
        }

        public void Stop()
        {
            end = -1;
        }
    }

    /// <summary>
    /// Holds the state that was played and the integer parameters; nothing is drawn.
    /// </summary>
    public class Animator : Behaviour
    {
        readonly SortedDictionary<string, int> integers = new SortedDictionary<string, int>();
        public string state { get; private set; }

        public void Play(string stateName, int layer = -1, float normalizedTime = 0)
        {
            state = stateName;
        }

        public void SetInteger(string parameter, int value)
        {
            integers[parameter] = value;
        }

        public int GetInteger(string parameter)
        {
            return integers.TryGetValue(parameter, out int value) ? value : 0;
        }

        public override string ToString()
        {
            string text = state ?? "-";
            foreach (KeyValuePair<string, int> pair in integers)
            {
                text += " " + pair.Key + "=" + pair.Value;
            }
            return enabled ? text : text + " (paused)";
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine("log: " + message);
        }

        public static void LogError(object message)
        {
            System.Console.WriteLine("error: " + message);
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Application
    {
        /// <summary>
        /// Prints the address; nothing is opened or fetched.
        /// </summary>
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("open url: " + url);
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : System.Attribute
    {
    }
}
