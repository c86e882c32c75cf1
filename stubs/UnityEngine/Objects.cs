// Stand-in for the Unity engine, written for this project (not Unity's code): objects, components,
// scripts and transforms, with only the members that the game's scripts use. Player.cs runs the frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        // A destroyed object counts as null, as in Unity.
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Unlike Unity, Instantiate here copies no children and makes shallow copies of
        /// components. A script field that names an object of the original still names that object,
        /// not its copy.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.localScale = source.transform.localScale;
            copy.transform.eulerAngles = source.transform.eulerAngles;
            copy.transform.position = position;
            foreach (var c in source.components)
            {
                var clone = (Component)c.MemberwiseClone();
                if (clone is MonoBehaviour m) m.awoken = m.started = false;
                copy.Attach(clone);
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj) Player.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Player.objects.Add(this);
        }

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy);
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

        /// <summary>
        /// This stub only sets the flag. Unity also calls OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        /// <summary>
        /// The transform is not in the component list, so GetComponent&lt;Transform&gt;() returns
        /// null here. Unity returns the transform.
        /// </summary>
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// The new script's Awake waits for the next Player.Frame. Unity calls it inside
        /// AddComponent on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() => Attach(new T());

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Player.Active().FirstOrDefault(o => o.name == name);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Player.Active().Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
        public Collider2D collider2D => GetComponent<Collider2D>();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
        public AudioSource audio => GetComponent<AudioSource>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public void SendMessage(string methodName)
        {
            if (!Player.Send(gameObject, methodName, null)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Player.Log(message);

        public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

        public void StartCoroutine(IEnumerator routine) => Player.StartRoutine(this, routine);

        // Calls the method; what it returns as an IEnumerator runs as a coroutine.
        public void StartCoroutine(string methodName)
        {
            if (Player.Call(this, methodName, null) is IEnumerator routine) StartCoroutine(routine);
        }

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Player.Call(this, methodName, null);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class Transform : Component
    {
        Transform _parent;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; set; }

        public Transform parent
        {
            get => _parent ? _parent : null;
            set { var world = position; _parent = value; position = world; }
        }

        public Vector3 position
        {
            // This stub ignores parent rotation and scale. Unity applies both.
            get => parent ? parent.position + localPosition : localPosition;
            set => localPosition = parent ? value - parent.position : value;
        }

        public Vector3 up
        {
            get
            {
                double a = eulerAngles.z * System.Math.PI / 180;
                return new Vector3((float)-System.Math.Sin(a), (float)System.Math.Cos(a), 0);
            }
        }

        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }
}
