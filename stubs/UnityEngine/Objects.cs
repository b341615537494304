// Stand-in for the Unity engine, not the engine itself: objects, components and scripts, with only
// the members the game's scripts call and what the example needs to build a scene.
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static void Destroy(Object obj) => Runtime.destroying.Add(obj);

        /// <summary>
        /// Only components are searched, so asking for GameObject finds nothing, unlike Unity,
        /// which returns game objects too.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type) =>
            Runtime.objects.Where(o => !o.destroyed).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();

        /// <summary>
        /// Passing a component throws here, since only a GameObject is accepted; Unity keeps the
        /// component's game object.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).keep = true;

        /// <summary>Copies the object and its scripts, field by field; each copy wakes as a new one.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var from = (GameObject)original;
            var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Only this object's own components are copied, not its children, which Unity's
            // Instantiate copies as well.
            foreach (var c in from.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)c.MemberwiseClone();
                clone.started = false;
                if (clone is Renderer r) r.isVisible = false;
                copy.Add(clone);
            }
            return copy;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type[] types;

        public RequireComponent(params Type[] types) => this.types = types;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            Runtime.objects.Add(this);
            transform = (Transform)Add(new Transform());
        }

        public AudioSource audio => GetComponent<AudioSource>();

        public GUITexture guiTexture => GetComponent<GUITexture>();

        /// <summary>By name, or by a "parent/child" path.</summary>
        public static GameObject Find(string path)
        {
            var parts = path.Split('/');
            return Runtime.objects.FirstOrDefault(o => !o.destroyed && o.name == parts[^1]
                && (parts.Length == 1 || o.transform.parent?.name == parts[^2]));
        }

        /// <summary>Adds the script and what it requires; the script wakes at once.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in r.types.Where(t => GetComponent(t) == null)) AddComponent(t);
            return Add((Component)Activator.CreateInstance(type));
        }

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            Runtime.Call(c, "Awake");
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Calls the method on each script of the object; an IEnumerator result runs as a coroutine.</summary>
        public void SendMessage(string method, object value = null)
        {
            // A script without the method is passed over silently, unlike Unity, which logs an
            // error when no script receives the message.
            foreach (var c in components.ToArray()) Runtime.Call(c, method, value);
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag => gameObject.tag;

        public Transform transform => gameObject.transform;

        public Renderer renderer => gameObject.GetComponent<Renderer>();

        public AudioSource audio => gameObject.audio;

        public GUITexture guiTexture => gameObject.guiTexture;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public Component GetComponent(string type) => gameObject.GetComponent(type);

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        public void SendMessage(string method) => gameObject.SendMessage(method);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        /// <summary>
        /// This is a plain field, so parenting neither moves a child nor ties its position to the
        /// parent, unlike Unity.
        /// </summary>
        public Transform parent;

        public Vector3 up => rotation * new Vector3(0, 1, 0);

        public Vector3 TransformPoint(float x, float y, float z) => position + rotation * new Vector3(x, y, z);

        public void LookAt(Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position, worldUp);
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine_Auto(IEnumerator routine) => Runtime.StartCoroutine(this, routine);
    }
}
