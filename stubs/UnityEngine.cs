// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement, UnityEngine.UI): only the
// members that the game's scripts call. Engine is the host's side: it holds the build list, builds
// and loads scenes, and runs the player loop (Awake, Start, Update, Invoke) as Unity does. Nothing is
// rendered, and there is no physics: the host sends contacts and sets speeds itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static (string name, Action build)[] scenes;
        static readonly List<GameObject> loadedObjects = new List<GameObject>();
        static readonly List<(double at, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static bool building;
        internal static int next = -1;
        internal static double time;

        public static bool running { get; internal set; }
        public static int loaded { get; private set; }
        public static string scene => scenes[loaded].name;
        public static IReadOnlyList<GameObject> objects => loadedObjects;

        /// <summary>Takes the build list and loads its first scene.</summary>
        public static void Play(params (string name, Action build)[] buildList)
        {
            scenes = buildList;
            running = true;
            Load(0);
        }

        /// <summary>Runs one frame of the given real seconds.</summary>
        public static void Frame(float seconds)
        {
            if (next >= 0)
            {
                Load(next);
            }
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (var script in Scripts(false))
            {
                script.started = true;
                Message(script, "Start", null);
            }
            foreach (var script in Scripts(true))
            {
                Message(script, "Update", null);
            }
            var due = invokes.Where(i => i.at <= time).OrderBy(i => i.at).ToList();
            invokes.RemoveAll(due.Contains);
            foreach (var (_, target, method) in due)
            {
                if (Method(target.GetType(), method) == null)
                {
                    Debug.Log("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
                }
                Message(target, method, null);
            }
        }

        /// <summary>The loaded scene's components of a type, those on active objects first.</summary>
        public static IEnumerable<Component> Find(Type type) =>
            loadedObjects.SelectMany(o => o.components).Where(type.IsInstanceOfType).OrderBy(c => !c.gameObject.activeInHierarchy);

        /// <summary>Calls a script's method; an exception is logged, as Unity's console does, and play goes on.</summary>
        public static void Call(object target, MethodInfo method, params object[] arguments)
        {
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        internal static void Message(Component target, string name, object argument)
        {
            var method = Method(target.GetType(), name);
            if (method != null)
            {
                Call(target, method, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
        }

        internal static void Invoke(MonoBehaviour target, string method, float delay) => invokes.Add((time + delay, target, method));

        internal static void Add(GameObject gameObject) => loadedObjects.Add(gameObject);

        internal static void LoadLevel(int index)
        {
            if (index >= 0 && index < scenes.Length)
            {
                next = index;
            }
            else
            {
                Debug.Log("Scene " + index + " couldn't be loaded: it is not in the build list.");
            }
        }

        internal static void LoadLevel(string name) => LoadLevel(Array.FindIndex(scenes, s => s.name == name));

        /// <summary>Runs Awake on every script whose object is active in the hierarchy for the first time.</summary>
        internal static void Wake()
        {
            for (int i = 0; i < loadedObjects.Count; i++)
            {
                if (!loadedObjects[i].activeInHierarchy) continue;
                foreach (var script in loadedObjects[i].components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToList())
                {
                    script.awoken = true;
                    Message(script, "Awake", null);
                }
            }
        }

        static void Load(int index)
        {
            next = -1;
            loadedObjects.Clear();
            invokes.Clear();
            loaded = index;
            building = true;
            scenes[index].build();
            building = false;
            Wake();
        }

        static List<MonoBehaviour> Scripts(bool started) => loadedObjects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled && s.started == started).ToList();

        static MethodInfo Method(Type type, string name)
        {
            if (!messages.TryGetValue((type, name), out var method))
            {
                method = messages[(type, name)] = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            return method;
        }
    }

    public class Object
    {
        public string name { get; set; }

        public static Object Instantiate(Object original)
        {
            // A shallow copy: a copied GameObject shares its component list with the original and
            // is not added to the scene, unlike Unity, which copies the object with its components
            // and children into the scene.
            var copy = (Object)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is not run when a script is added to an active object, unlike Unity, which
            // runs it at once; here it waits for Engine.Wake.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// Only Awake follows activation here; Unity also sends OnEnable and OnDisable, which this
        /// stub never calls.
        /// </summary>
        public void SetActive(bool value)
        {
            bool waking = value && !active;
            active = value;
            if (waking && !Engine.building)
            {
                Engine.Wake();
            }
        }

        /// <summary>Calls the method on every script of this object, as Unity's messages do.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A method that no script defines is skipped silently, unlike Unity, which by default
            // logs an error that the message has no receiver.
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Message(script, methodName, value);
            }
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }
        public Transform parent { get; set; }

        public Vector3 position
        {
            // Only the parent's position is added; Unity also applies the parent's rotation and
            // scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>Turns the object to face the point: pitch and yaw in degrees, from 0 to 360.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            float pitch = -(float)(Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI);
            float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
            localEulerAngles = new Vector3((pitch + 360) % 360, (yaw + 360) % 360, 0);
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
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

    public enum KeyCode
    {
        Escape = 27,
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        /// <summary>What is saved, for the host to show.</summary>
        public static IEnumerable<KeyValuePair<string, int>> All => saved;

        public static int GetInt(string key) => saved.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void DeleteAll() => saved.Clear();
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loaded;
        public static void LoadLevel(int index) => Engine.LoadLevel(index);
        public static void LoadLevel(string name) => Engine.LoadLevel(name);
        public static void OpenURL(string url) => Console.WriteLine("Open " + url);

        public static void Quit()
        {
            Console.WriteLine("Application quits");
            Engine.running = false;
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class AudioSource : Behaviour
    {
        public bool playOnAwake { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class Canvas : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject gameObject) => this.gameObject = gameObject;
        public GameObject gameObject { get; }
    }

    public class Material : Object
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];

        /// <summary>A copy of the array, as Unity gives; assigning an array is what applies a change.</summary>
        public Material[] materials
        {
            // Only the array is copied and the Material objects are shared, unlike Unity, whose
            // getter also instantiates each material for this renderer.
            get => (Material[])shared.Clone();
            set => shared = (Material[])value.Clone();
        }
    }

    public class MeshRenderer : Renderer
    {
        public Material sharedMaterial { get; set; }
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
    }

    public static class Resources
    {
        /// <summary>A new blank asset named after the matching file in the Resources folder beside the program, or null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Looks in a Resources folder beside the program and returns a blank new instance
            // named after the path, unlike Unity, which loads the asset built from the project's
            // Resources folders.
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0)
            {
                return null;
            }
            var asset = (Object)Activator.CreateInstance(systemTypeInstance);
            asset.name = path;
            return asset;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadLevel(sceneBuildIndex);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount { get; set; } = 1;
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
