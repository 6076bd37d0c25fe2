// Stand-in for the Unity engine, not Unity's code: a plain replacement written from what the game's
// scripts call, with just enough runtime to run them. Objects, components and the scene graph.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;

        // As in Unity, a destroyed object equals null and tests false.
        public static implicit operator bool(Object o) => !Gone(o);
        public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : !Gone(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Only a GameObject can be passed here: a component throws an InvalidCastException, unlike
        /// Unity, which removes just that component.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f) => Host.Destroy((GameObject)obj, t);

        /// <summary>
        /// Only a GameObject can be copied here: a component throws an InvalidCastException, unlike
        /// Unity, which copies the component's whole object and returns the copy of that component.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Host.Clone((GameObject)original, position, rotation);

        /// <summary>
        /// A component throws an InvalidCastException here, unlike Unity, which keeps the
        /// component's object. A child object is marked too, unlike Unity, where the call works
        /// only on a root object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keep = true;
    }

    public sealed class GameObject : Object
    {
        internal bool self = true, keep;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf => self;

        public bool activeInHierarchy
        {
            get
            {
                var up = transform.parent;
                return self && !destroyed && (ReferenceEquals(up, null) || up.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (self == value) return;
            var before = Host.Subtree(this).Where(g => g.activeInHierarchy).ToList();
            self = value;
            foreach (var g in Host.Subtree(this).ToList())
            {
                bool now = g.activeInHierarchy;
                if (now && !before.Contains(g)) Host.Enable(g, false);
                else if (!now && before.Contains(g)) Host.Disable(g);
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>() =>
            Host.Subtree(this).Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (!Host.building && activeInHierarchy) Host.Enable(this, true);
            return c;
        }

        public static GameObject Find(string name) =>
            Host.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Host.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal bool awake, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.components.FirstOrDefault(type.IsInstanceOfType);

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (awake && gameObject.activeInHierarchy) Host.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Host.Schedule(this, methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Host.Schedule(this, methodName, time, repeatRate);

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Host.Send(this, methodName));

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform up;

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        // Setting it keeps the local values (the host builds scenes this way).
        public Transform parent
        {
            get => up;
            set
            {
                if (!ReferenceEquals(up, null)) up.children.Remove(this);
                up = value;
                if (!ReferenceEquals(up, null)) up.children.Add(this);
            }
        }

        bool Root => ReferenceEquals(up, null);

        public Vector3 position
        {
            get => Root ? localPosition : up.position + up.rotation * localPosition;
            set => localPosition = Root ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
        }

        public Quaternion rotation
        {
            get => Root ? localRotation : up.rotation * localRotation;
            set => localRotation = Root ? value : Quaternion.Inverse(up.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation *= Quaternion.Euler(xAngle, yAngle, zAngle);
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
    }
}
