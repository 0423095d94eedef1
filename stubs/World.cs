// Stand-in of the Unity player loop: the scene's objects, messages found by name, Invoke,
// coroutines, deferred Destroy, Instantiate of templates, fixed steps and a plain 2D physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class World
    {
        internal const float FixedStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        static HashSet<long> touching = new HashSet<long>();
        static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
        internal static double time, pendingFixed;
        internal static float deltaTime;
        internal static int frame;

        class Invocation { public MonoBehaviour target; public string method; public double due; public float rate; public bool over; }

        class Routine { public MonoBehaviour owner; public IEnumerator body; public string name; public object wait; public double until; public int frame; public bool over; }

        /// <summary>
        /// Empties the scene and the queues; the objects left behind compare equal to null.
        /// </summary>
        internal static void Clear()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            invocations.Clear();
            routines.Clear();
            doomed.Clear();
            touching.Clear();
            time = pendingFixed = 0;
            deltaTime = 0;
            frame = 0;
        }

        /// <summary>
        /// Finds a method by name on the script's class or its bases, private ones too, and calls it
        /// with the value where it takes one parameter. Returns what the method returns.
        /// </summary>
        internal static object Call(MonoBehaviour script, string name, object value, bool withValue)
        {
            Type type = script.GetType();
            string key = type.FullName + "." + name;
            MethodInfo[] found;
            if (!methods.TryGetValue(key, out found))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length <= 1) list.Add(m);
                found = methods[key] = list.ToArray();
            }
            MethodInfo withParameter = Array.Find(found, m => m.GetParameters().Length == 1);
            MethodInfo plain = Array.Find(found, m => m.GetParameters().Length == 0);
            try
            {
                if (withValue && withParameter != null) return withParameter.Invoke(script, new[] { value });
                if (plain != null) return plain.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                // Unlike Unity, which logs an exception thrown from a message or callback and goes
                // on with the frame, this stub rethrows the method's own exception out of the
                // call, so the frame stops at that point.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return null;
        }

        internal static void Wake(Component component)
        {
            if (component.awoken) return;
            component.awoken = true;
            MonoBehaviour script = component as MonoBehaviour;
            if (script == null) return;
            Call(script, "Awake", null, false);
            if (script.enabled && !script.destroyed) Call(script, "OnEnable", null, false);
        }

        /// <summary>
        /// Runs OnEnable or OnDisable down the hierarchy, Awake first where it never ran; children
        /// switched off themselves are left alone.
        /// </summary>
        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour script = c as MonoBehaviour;
                if (!c.awoken) { if (nowActive) Wake(c); }
                else if (script != null && script.enabled) Call(script, nowActive ? "OnEnable" : "OnDisable", null, false);
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) ActiveChanged(child.gameObject, nowActive);
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            foreach (GameObject go in objects.ToArray())
                if (go.live)
                    foreach (Component c in go.components.ToArray())
                    {
                        MonoBehaviour script = c as MonoBehaviour;
                        if (script != null && script.enabled && !script.destroyed && script.awoken && go.live) yield return script;
                    }
        }

        static void RunStarts()
        {
            bool ran = true;
            while (ran)
            {
                ran = false;
                foreach (MonoBehaviour script in Scripts())
                {
                    if (script.started) continue;
                    script.started = ran = true;
                    IEnumerator routine = Call(script, "Start", null, false) as IEnumerator;
                    if (routine != null) StartRoutine(script, routine, "Start");
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour script in Scripts())
                if (script.started) Call(script, message, null, false);
        }

        /// <summary>
        /// One frame: fixed steps with the physics, Update, due Invokes, coroutines, OnGUI,
        /// end-of-frame coroutines, then the destroys.
        /// </summary>
        internal static void Frame(float length)
        {
            frame++;
            time += length;
            RunStarts();
            pendingFixed += length;
            while (pendingFixed >= FixedStep - 1e-6)
            {
                pendingFixed -= FixedStep;
                deltaTime = FixedStep;
                RunStarts();
                Broadcast("FixedUpdate");
                Physics();
            }
            deltaTime = length;
            RunStarts();
            Broadcast("Update");
            RunInvocations();
            RunRoutines(false);
            Broadcast("OnGUI");
            RunRoutines(true);
            RunDestroys();
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float rate)
        {
            invocations.Add(new Invocation { target = target, method = method, due = time + delay, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour target)
        {
            foreach (Invocation i in invocations)
                if (i.target == (object)target) i.over = true;
            invocations.RemoveAll(i => i.over);
        }

        static void RunInvocations()
        {
            List<Invocation> due = invocations.FindAll(i => i.due <= time + 1e-6);
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (Invocation i in due)
            {
                while (!i.over && i.due <= time + 1e-6)
                {
                    if (i.target.destroyed) { i.over = true; break; }
                    if (i.rate < 0) i.over = true;
                    else i.due += i.rate;
                    Call(i.target, i.method, null, false);
                }
            }
            invocations.RemoveAll(i => i.over);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            Routine r = new Routine { owner = owner, body = body, name = name };
            routines.Add(r);
            Step(r);
        }

        internal static void StopRoutines(MonoBehaviour owner, string name)
        {
            foreach (Routine r in routines)
                if (r.owner == (object)owner && r.name == name) r.over = true;
        }

        static void Step(Routine r)
        {
            if (!r.body.MoveNext()) { r.over = true; return; }
            r.wait = r.body.Current;
            r.frame = frame;
            WaitForSeconds seconds = r.wait as WaitForSeconds;
            if (seconds != null) r.until = time + seconds.seconds;
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.over) continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { r.over = true; continue; }
                bool ready = endOfFrame ? r.wait is WaitForEndOfFrame
                    : r.wait is WaitForSeconds ? time >= r.until - 1e-6
                    : !(r.wait is WaitForEndOfFrame) && r.frame < frame;
                if (ready) Step(r);
            }
            routines.RemoveAll(r => r.over);
        }

        internal static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null) && !doomed.Contains(obj)) doomed.Add(obj);
        }

        static void RunDestroys()
        {
            Object[] list = doomed.ToArray();
            doomed.Clear();
            foreach (Object obj in list)
            {
                GameObject go = obj as GameObject;
                if (go != null) DestroyTree(go);
                else DestroyComponent((Component)obj);
            }
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            MonoBehaviour script = c as MonoBehaviour;
            // Unity also sends OnDestroy to a script it destroys after it has awoken; this stub
            // sends only OnDisable here and no OnDestroy.
            if (script != null && script.enabled && script.awoken && c.gameObject.live) Call(script, "OnDisable", null, false);
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        static void DestroyTree(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
            foreach (Component c in go.components.ToArray()) DestroyComponent(c);
            go.destroyed = true;
            objects.Remove(go);
            if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
        }

        /// <summary>
        /// Copies the object, its scripts' field values and its children into the scene. References
        /// that point inside the copied hierarchy are pointed at the copies.
        /// </summary>
        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = Clone(original, null, copies);
            foreach (KeyValuePair<Object, Object> pair in copies)
            {
                if (!(pair.Key is Component) || pair.Key is Transform) continue;
                // Unity copies only serialized fields, the public ones and those marked
                // SerializeField, and leaves the rest at their defaults; this stub copies every
                // instance field declared below Component, private and non-serialized ones too.
                for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(pair.Key);
                        Object reference = value as Object, mapped;
                        if (reference != null && copies.TryGetValue(reference, out mapped)) value = mapped;
                        f.SetValue(pair.Value, value);
                    }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (copy.active) WakeTree(copy);
            return copy;
        }

        static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
            copy.tag = original.tag;
            copy.active = original.active;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.localEulerAngles = original.transform.localEulerAngles;
            if (parent != null)
            {
                copy.transform.SetParent(parent);
                copy.transform.localPosition = original.transform.localPosition;
            }
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                Component component = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(component);
                copies[c] = component;
            }
            foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform, copies);
            return copy;
        }

        static void WakeTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray()) Wake(c);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) WakeTree(child.gameObject);
        }

        /// <summary>
        /// Bodies move by their velocity. Two enabled colliders that begin to overlap, at least one a
        /// trigger and at least one with a body, send each object OnTriggerEnter2D with the other.
        /// Colliders moved by the same body never touch each other.
        /// </summary>
        static void Physics()
        {
            foreach (GameObject go in objects.ToArray())
            {
                Rigidbody2D body = go.live ? go.GetComponent<Rigidbody2D>() : null;
                // Bodies move by their velocity alone. Nothing in this step adds gravity or drag,
                // whereas a dynamic Rigidbody2D in Unity falls by default.
                if (body != null) go.transform.position = go.transform.position + (Vector3)(body.velocity * FixedStep);
            }
            List<BoxCollider2D> boxes = new List<BoxCollider2D>();
            foreach (GameObject go in objects)
                if (go.live)
                    foreach (BoxCollider2D box in go.GetComponents<BoxCollider2D>())
                        if (box.enabled) boxes.Add(box);
            HashSet<long> now = new HashSet<long>();
            List<BoxCollider2D[]> entered = new List<BoxCollider2D[]>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    // Pairs in which neither collider is a trigger are skipped, so unlike Unity
                    // two solid colliders neither block each other nor send OnCollisionEnter2D
                    // here.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
                    Rigidbody2D bodyA = BodyOf(a), bodyB = BodyOf(b);
                    if ((bodyA == null && bodyB == null) || (bodyA != null && bodyA == bodyB) || !Overlap(a, b)) continue;
                    long key = Math.Min(a.id, b.id) * 100000000L + Math.Max(a.id, b.id);
                    now.Add(key);
                    if (!touching.Contains(key)) entered.Add(new[] { a, b });
                }
            touching = now;
            foreach (BoxCollider2D[] pair in entered)
            {
                // Only OnTriggerEnter2D is sent, once when a pair starts to overlap; Unity would
                // also send OnTriggerStay2D while the overlap lasts and OnTriggerExit2D when it
                // ends.
                pair[0].gameObject.SendMessage("OnTriggerEnter2D", pair[1]);
                pair[1].gameObject.SendMessage("OnTriggerEnter2D", pair[0]);
            }
        }

        static Rigidbody2D BodyOf(Component c)
        {
            for (Transform t = c.transform; t != null; t = t.parentTransform)
            {
                Rigidbody2D body = t.gameObject.GetComponent<Rigidbody2D>();
                if (body != null) return body;
            }
            return null;
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            // Boxes are compared as axis-aligned rectangles centred on the transform's position,
            // ignoring the collider's offset and the object's rotation, which Unity's
            // BoxCollider2D takes into account.
            Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.transform.lossyScale, sb = b.transform.lossyScale;
            return Math.Abs(pa.x - pb.x) * 2 < Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)
                && Math.Abs(pa.y - pb.y) * 2 < Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y);
        }
    }
}
