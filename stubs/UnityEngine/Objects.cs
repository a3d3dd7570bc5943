// Stands in for the Unity engine: scene objects and their scripts, driven by Host.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed, kept;

        public static void Destroy(Object obj) => obj.destroyed = true;
        public static void DontDestroyOnLoad(Object target) => target.kept = true;

        /// <summary>
        /// The rotation is ignored in this stub, unlike Unity, which gives the copy that rotation.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var prefab = (GameObject)original;
            var copy = new GameObject(prefab.name) { tag = prefab.tag };
            copy.transform.position = position;
            copy.transform.localScale = prefab.transform.localScale;
            foreach (var c in prefab.components.Skip(1)) copy.Add((Component)c.MemberwiseClone());
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new();
        public Transform transform => (Transform)components[0];

        public GameObject(string name)
        {
            this.name = name;
            Add(new Transform());
            Host.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            // Awake runs even on an inactive object in this stub, unlike Unity, which waits until
            // the object is first active.
            if (Host.objects.Contains(this)) (component as MonoBehaviour)?.Call("Awake");
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var m in components.OfType<MonoBehaviour>()) m.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // The engine calls a script's lifecycle and message methods by name, private ones too.
        internal void Call(string name, object arg = null)
        {
            var m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { arg } : null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position, localScale = new(1, 1, 1);
    }

    public class Camera : Behaviour
    {
        public static Camera main => Host.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // Orthographic view of a 1920 x 1080 screen, 10 world units high; z is the distance from the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            transform.position + new Vector3((position.x - 960) / 108, (position.y - 540) / 108, position.z);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    // The host's part: runs frames, reports contacts, and loads scenes at the end of a frame.
    public static class Host
    {
        public static List<GameObject> objects = new();
        public static string scene;
        public static Action<string> onLoad;
        public static bool quitting;
        internal static string loading;

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var o in objects.ToList().Where(o => o.activeSelf))
            {
                foreach (var m in o.components.OfType<MonoBehaviour>().Where(m => !m.started))
                {
                    m.started = true;
                    m.Call("Start");
                }
                // FixedUpdate runs once per frame whenever time moves in this stub, unlike Unity,
                // which runs it on its own fixed step, zero or more times a frame.
                if (Time.deltaTime > 0) o.SendMessage("FixedUpdate");
                o.SendMessage("Update");
            }
            objects.RemoveAll(o => o.destroyed);
            if (loading == null) return;
            objects.RemoveAll(o => !o.kept);
            scene = loading;
            loading = null;
            onLoad?.Invoke(scene);
        }

        public static void Contact(GameObject a, GameObject b)
        {
            a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
            b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
        }
    }
}
