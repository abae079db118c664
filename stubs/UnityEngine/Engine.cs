// Stand-in for the Unity engine, which cannot run here: a plain scene of GameObjects with the
// members the game's scripts call, Unity's lifecycle messages found by name, and prefabs built
// from the script of the prefab's name. Not Unity's code; written from the scripts' calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object. A destroyed object compares equal to null, as in Unity.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Destroys a GameObject at once: OnDisable runs on its scripts and it leaves the scene.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null)
            {
                return;
            }
            go.SetActive(false);
            go.transform.SetParent(null);
            Host.Roots.Remove(go);
            foreach (GameObject child in go.Hierarchy())
            {
                child.destroyed = true;
                child.components.ForEach(c => c.destroyed = true);
            }
        }

        /// <summary>
        /// Makes a scene object from a prefab that Resources.Load gave.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return Host.Build(original.name, parent);
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        public bool activeSelf = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inScene)
            {
                Host.Roots.Add(this);
            }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return !destroyed && activeSelf && (parent == null ? Host.Roots.Contains(this) : parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Host.Refresh(this);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Host.Refresh(this);
            return component;
        }

        /// <summary>
        /// This object and all below it, parents before children.
        /// </summary>
        internal IEnumerable<GameObject> Hierarchy()
        {
            yield return this;
            foreach (Transform child in transform.children.ToList())
            {
                foreach (GameObject go in child.gameObject.Hierarchy())
                {
                    yield return go;
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        internal List<Transform> children = new List<Transform>();

        public Transform Find(string childName)
        {
            return children.FirstOrDefault(c => c.gameObject.name == childName);
        }

        public void SetParent(Transform newParent)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            Host.Roots.Remove(gameObject);
            parent = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
            else if (!gameObject.destroyed)
            {
                Host.Roots.Add(gameObject);
            }
            Host.Refresh(gameObject);
        }

        /// <summary>
        /// Moves this transform to the end of its parent's children, where it is drawn on top.
        /// </summary>
        public void SetAsLastSibling()
        {
            List<Transform> list = parent != null ? parent.children : null;
            if (list != null)
            {
                list.Remove(this);
                list.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, enabledNow, started;
        internal List<Invocation> invokes = new List<Invocation>();

        public void Invoke(string methodName, float time)
        {
            invokes.Add(new Invocation { method = methodName, at = Time.time + time, repeat = 0 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
        }

        /// <summary>
        /// Calls a message method (public or private) by name, logging what it throws.
        /// </summary>
        internal void Send(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.ToString());
            }
        }
    }

    internal class Invocation
    {
        public string method;
        public float at, repeat;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Application
    {
        public static bool isQuitting;

        /// <summary>
        /// Sends OnApplicationQuit to every script, then the player stops.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour script in Host.Scripts())
            {
                script.Send("OnApplicationQuit");
            }
            isQuitting = true;
        }
    }

    public static class Time
    {
        public static float time, deltaTime;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays nothing: what would be heard is printed as a "sound:" line.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop, mute;

        public void Play()
        {
            if (!mute)
            {
                Console.WriteLine("sound: " + clip.name + (loop ? " (loop)" : ""));
            }
        }

        public void Stop()
        {
            Console.WriteLine("sound: " + clip.name + " stops");
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            if (!mute)
            {
                Console.WriteLine("sound: " + oneShot.name);
            }
        }
    }

    /// <summary>
    /// Assets by path. A prefab is a blank that Object.Instantiate builds; art and audio are
    /// blank placeholders named after their path.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject))
            {
                return new GameObject(path.Split('/').Last(), false) as T;
            }
            T asset = (T)Activator.CreateInstance(typeof(T));
            asset.name = path;
            return asset;
        }
    }

    /// <summary>
    /// Not a Unity type: the host's side of the stand-in, which the player drives. It keeps the
    /// scene, runs frames and builds prefabs.
    /// </summary>
    public static class Host
    {
        public static List<GameObject> Roots = new List<GameObject>();

        public static IEnumerable<GameObject> All()
        {
            return Roots.ToList().SelectMany(r => r.Hierarchy());
        }

        internal static IEnumerable<MonoBehaviour> Scripts()
        {
            return All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>
        /// Presses a key for the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            Input.down.Add(key);
        }

        /// <summary>
        /// One frame: Start before a script's first Update, Update, then the due Invokes.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            List<MonoBehaviour> scripts = Scripts().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.enabledNow))
            {
                script.Send("Update");
            }
            foreach (MonoBehaviour script in scripts)
            {
                foreach (Invocation call in script.invokes.Where(i => i.at <= Time.time).ToList())
                {
                    if (call.repeat > 0)
                    {
                        call.at += call.repeat;
                    }
                    else
                    {
                        script.invokes.Remove(call);
                    }
                    if (script.enabledNow)
                    {
                        script.Send(call.method);
                    }
                }
            }
            Input.down.Clear();
        }

        /// <summary>
        /// Sends Awake, OnEnable and OnDisable to the scripts at and below go whose object became
        /// active or inactive.
        /// </summary>
        internal static void Refresh(GameObject go)
        {
            foreach (GameObject item in go.Hierarchy().ToList())
            {
                foreach (MonoBehaviour script in item.components.OfType<MonoBehaviour>().ToList())
                {
                    if (item.activeInHierarchy && !script.enabledNow)
                    {
                        if (!script.awoken)
                        {
                            script.awoken = true;
                            script.Send("Awake");
                        }
                        if (item.activeInHierarchy && !script.enabledNow)
                        {
                            script.enabledNow = true;
                            script.Send("OnEnable");
                        }
                    }
                    else if (!item.activeInHierarchy && script.enabledNow)
                    {
                        script.enabledNow = false;
                        script.Send("OnDisable");
                    }
                }
            }
        }

        /// <summary>
        /// Builds a prefab: an object named after it with the script of that name, each public
        /// field of a control, script, GameObject or sprite type filled with a new child named
        /// after the field. A Button also carries an Image; a plain GameObject field starts hidden.
        /// </summary>
        public static GameObject Build(string prefabName, Transform parent)
        {
            GameObject go = new GameObject(prefabName, false);
            go.activeSelf = false;
            Type script = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(prefabName)).FirstOrDefault(t => t != null);
            Fill(go, go.AddComponent(script), prefabName);
            go.transform.SetParent(parent);
            go.SetActive(true);
            return go;
        }

        private static void Fill(GameObject go, Component script, string path)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                Type type = field.FieldType;
                string fieldPath = path + "/" + field.Name;
                Func<int, Sprite> sprite = i => new Sprite { name = fieldPath + (i < 0 ? "" : "/" + i) };
                object value = null;
                if (type == typeof(Sprite))
                {
                    value = sprite(-1);
                }
                else if (type == typeof(Sprite[]) || type == typeof(List<Sprite>))
                {
                    Sprite[] sprites = Enumerable.Range(0, 3).Select(sprite).ToArray();
                    value = type.IsArray ? sprites : (object)sprites.ToList();
                }
                else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
                {
                    GameObject child = new GameObject(field.Name, false);
                    child.transform.SetParent(go.transform);
                    value = child;
                    if (type == typeof(GameObject))
                    {
                        child.activeSelf = false;
                    }
                    else
                    {
                        value = child.AddComponent(type);
                        if (type == typeof(UI.Button))
                        {
                            child.AddComponent<UI.Image>();
                        }
                        if (value is MonoBehaviour)
                        {
                            Fill(child, (Component)value, fieldPath);
                        }
                    }
                }
                if (value != null)
                {
                    field.SetValue(script, value);
                }
            }
        }
    }
}
