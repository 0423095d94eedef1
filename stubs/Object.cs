// Stand-in of the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. World.cs runs them; nothing here draws or plays anything.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal readonly int id = ++lastId;
        internal bool destroyed;
        public string name;

        /// <summary>
        /// A destroyed object compares equal to null and converts to false, as the scripts expect.
        /// </summary>
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return (other == null || other is Object) && this == (other as Object); }

        public override int GetHashCode() { return id; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static void Destroy(Object obj) { World.Destroy(obj); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be cloned here, and a component fails the cast. Unity clones
            // the component's whole object and returns the copied component.
            return World.Instantiate((GameObject)original, position, rotation);
        }

        /// <summary>
        /// Unity also accepts a component and keeps that component's object; here a component fails
        /// the cast.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keep = true; }
    }

    public sealed class GameObject : Object
    {
        internal bool active = true, inScene, keep;
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = new Transform();
            Attach(transform);
            if (inScene) World.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        internal bool live { get { return inScene && !destroyed && activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (value == active) return;
            bool before = activeInHierarchy;
            active = value;
            if (inScene && before != activeInHierarchy) World.ActiveChanged(this, value);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            if (inScene && activeInHierarchy) World.Wake(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T && !c.destroyed) return (T)c;
            return null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T && !c.destroyed) found.Add((T)c);
            return found.ToArray();
        }

        /// <summary>
        /// Calls the method on each enabled script of this active object, with the value where the
        /// method takes one. A script without the method is passed over.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            // With its default option, Unity logs an error when no script takes the message; here
            // nothing is reported.
            if (!live) return;
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour script = c as MonoBehaviour;
                if (script != null && script.enabled && !script.destroyed) World.Call(script, methodName, value, true);
            }
        }

        public static GameObject Find(string name)
        {
            return World.objects.Find(go => go.live && go.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return World.objects.Find(go => go.live && go.tag == tag);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }

        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { World.AddInvoke(this, methodName, time, -1); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { World.AddInvoke(this, methodName, time, repeatRate); }

        public void CancelInvoke() { World.CancelInvoke(this); }

        public void StartCoroutine(IEnumerator routine) { World.StartRoutine(this, routine, null); }

        public void StartCoroutine(string methodName, object value)
        {
            World.StartRoutine(this, (IEnumerator)World.Call(this, methodName, value, true), methodName);
        }

        public void StopCoroutine(string methodName) { World.StopRoutines(this, methodName); }
    }

    /// <summary>
    /// Position follows the parent by a plain offset; rotation and scale of a parent do not turn or
    /// stretch its children.
    /// </summary>
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        public Transform parent { get { return parentTransform; } }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Quaternion rotation
        {
            get { return new Quaternion { euler = localEulerAngles }; }
            set { localEulerAngles = value.euler; }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// The child keeps its place in the world and from then on moves with the parent.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            position = world;
        }

        public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }

        public void Rotate(float xAngle, float yAngle, float zAngle) { localEulerAngles = localEulerAngles + new Vector3(xAngle, yAngle, zAngle); }

        /// <summary>
        /// Unity turns the transform about any axis. Here the axis, scaled by the angle, is simply
        /// added to the Euler angles, which agrees with Unity only for a turn about a single axis
        /// such as z.
        /// </summary>
        public void Rotate(Vector3 axis, float angle) { localEulerAngles = localEulerAngles + axis * angle; }

        internal Vector3 lossyScale
        {
            get
            {
                Vector3 s = localScale;
                for (Transform p = parentTransform; p != null; p = p.parentTransform)
                    s = new Vector3(s.x * p.localScale.x, s.y * p.localScale.y, s.z * p.localScale.z);
                return s;
            }
        }
    }
}
