// Stand-in for the Unity engine, not the engine itself: objects, components and messages, with only
// the members that src/, example/ and tests/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        internal virtual bool Gone => destroyed;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.Gone;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = Clone(source, null);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Host.Awake(copy);
            return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
        }

        static GameObject Clone(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            copy.transform.parent = parent;
            copy.transform.local = source.transform.local;
            copy.transform.rotation = source.transform.rotation;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
                copy.components.Add(c.Copy(copy));
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, copy.transform);
            return copy;
        }

        public static void Destroy(Object o) => Host.destroying.Add(o);

        public static void DontDestroyOnLoad(Object o) =>
            (o as GameObject ?? ((Component)o).gameObject).transform.root.gameObject.kept = true;

        public static Object[] FindObjectsOfType(Type type)
        {
            Component[] found = Host.Live().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
            System.Array typed = System.Array.CreateInstance(type, found.Length);
            found.CopyTo(typed, 0);
            return (Object[])typed;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, active = true;
        internal readonly bool scene = !Host.building;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            if (scene)
                Host.objects.Add(this);
            transform = new Transform { gameObject = this };
            components.Add(transform);
        }

        public bool activeSelf => active;
        internal bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (scene && activeInHierarchy)
                Host.Awake(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (scene && activeInHierarchy)
                Host.Awake(c);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public static GameObject Find(string name) => Host.Live().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Host.Live().FirstOrDefault(g => g.tag == tag);

        public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            Host.Send(new[] { this }, method, value, options);
        public void SendMessage(string method, SendMessageOptions options) => SendMessage(method, null, options);
        public void BroadcastMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            Host.Send(Host.Tree(this), method, value, options);
        public void BroadcastMessage(string method, SendMessageOptions options) => BroadcastMessage(method, null, options);
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        internal override bool Gone => destroyed || gameObject.destroyed;

        internal virtual Component Copy(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            c.awoken = c.started = false;
            return c;
        }

        public bool CompareTag(string tag) => gameObject.tag == tag;
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponentInChildren(Type type) =>
            Host.Tree(gameObject).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);

        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Light light => GetComponent<Light>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

        public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            gameObject.SendMessage(method, value, options);
        public void SendMessage(string method, SendMessageOptions options) => gameObject.SendMessage(method, options);
        public void BroadcastMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            gameObject.BroadcastMessage(method, value, options);
        public void BroadcastMessage(string method, SendMessageOptions options) => gameObject.BroadcastMessage(method, options);
    }

    public sealed class Transform : Component
    {
        internal Vector3 local;
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get => up == null ? local : up.position + local;
            set => local = up == null ? value : value - up.position;
        }

        public Transform parent
        {
            get => up;
            set
            {
                Vector3 keep = position;
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
                position = keep;
            }
        }

        public Transform root => up == null ? this : up.root;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
