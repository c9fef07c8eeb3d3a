// Stand-in for the Unity engine's scene objects (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour): a plain scene tree with components, no drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }

        static bool IsNull(Object o) => (object)o == null || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject copy = Scene.Clone(source, position, rotation);
            if (original is Component c) return copy.GetComponent(c.GetType());
            return copy;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Scene.ScheduleDestroy(obj, t);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        bool active = true;

        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when a tag that is not defined in the
        /// project's tag list is set.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform();
            transform.go = this;
            components.Add(transform);
            isAsset = !inScene;
            if (inScene) Scene.roots.Add(transform);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !active) return false;
                Transform p = transform.parent;
                return p == null ? !isAsset : p.gameObject.activeInHierarchy;
            }
        }

        internal bool InScene => !destroyed && (transform.parent == null ? !isAsset : transform.parent.gameObject.InScene);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value && activeInHierarchy) Scene.Awaken(this);
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            Scene.Added(c);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Engine parts that the scene gives every object as soon as they are asked for; a collider
        // is only where the scene put one.
        static readonly Type[] engineParts = { typeof(TextMesh), typeof(Renderer), typeof(MeshRenderer), typeof(AudioSource), typeof(Animation), typeof(Camera) };

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            // Unity returns null when the object lacks the component; here asking for one of these
            // types adds it on the spot (a Renderer request adds a MeshRenderer), so such a lookup
            // never yields null, through the string overload as well.
            if (engineParts.Contains(type)) return AddComponent(type == typeof(Renderer) ? typeof(MeshRenderer) : type);
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (c.GetType().Name == type && !c.destroyed) return c;
            Type engine = typeof(GameObject).Assembly.GetType("UnityEngine." + type);
            return engine != null ? GetComponent(engine) : null;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public void SendMessage(string methodName)
        {
            // A method that no component has is silently skipped here, whereas Unity's default
            // RequireReceiver option logs an error when nothing receives the message.
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null) m.Invoke(c, null);
            }
        }

        /// <summary>An active object by name anywhere, or by path from a root when the name holds '/'.</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                string[] parts = name.TrimStart('/').Split('/');
                foreach (Transform root in Scene.roots)
                {
                    if (root.name != parts[0]) continue;
                    Transform t = root;
                    for (int i = 1; t != null && i < parts.Length; i++)
                        t = t.children.FirstOrDefault(ch => ch.name == parts[i]);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (Transform t in Scene.All())
                if (t.name == name && t.gameObject.activeInHierarchy) return t.gameObject;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awakened;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public override string name { get => go.name; set => go.name = value; }

        public Component GetComponent(Type type) => go.GetComponent(type);
        public Component GetComponent(string type) => go.GetComponent(type);
        public T GetComponent<T>() where T : Component => go.GetComponent<T>();
        public void SendMessage(string methodName) => go.SendMessage(methodName);

        /// <summary>Copies this part's state onto its copy when its object is instantiated.</summary>
        internal virtual void CopyTo(Component copy, Func<object, object> map)
        {
            // Only public, non-readonly fields carry over here; Unity's Instantiate copies
            // serialized state, which also takes private fields marked SerializeField and leaves
            // out public fields of types it cannot serialize.
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.IsInitOnly) continue;
                object v = f.GetValue(this);
                if (v is Array a)
                {
                    Array b = (Array)a.Clone();
                    for (int i = 0; i < b.Length && a.Rank == 1; i++) b.SetValue(map(a.GetValue(i)), i);
                    v = b;
                }
                else v = map(v);
                f.SetValue(copy, v);
            }
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled { get => isEnabled; set { isEnabled = value; OnEnabledChanged(); } }
        internal virtual void OnEnabledChanged() { }

        internal override void CopyTo(Component copy, Func<object, object> map)
        {
            base.CopyTo(copy, map);
            ((Behaviour)copy).isEnabled = isEnabled;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal Action mainCall, updateCall, lateUpdateCall, fixedUpdateCall;

        /// <summary>Unity's log line; here it goes to the error stream, not the screen.</summary>
        public static void print(object message) => Console.Error.WriteLine(message);

        /// <summary>Finds the script's Main, Update, LateUpdate and FixedUpdate, when it has them.</summary>
        internal void Hooks()
        {
            mainCall = Hook("Main");
            updateCall = Hook("Update");
            lateUpdateCall = Hook("LateUpdate");
            fixedUpdateCall = Hook("FixedUpdate");
        }

        Action Hook(string method)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return m == null ? null : (Action)m.CreateDelegate(typeof(Action), this);
        }
    }

    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        internal Transform() { }

        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];

        public Transform parent { get => parentTransform; set => SetParent(value, true); }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = LossyScale;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Scene.roots.Remove(this);
            parentTransform = p;
            if (p != null) p.children.Add(this);
            else if (!go.isAsset) Scene.roots.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.LossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            if (go.activeInHierarchy) Scene.Awaken(go);
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        internal Vector3 LossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.LossyScale, localScale);

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 q = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentTransform == null ? q : parentTransform.TransformPoint(q);
        }

        public Vector3 InverseTransformPoint(Vector3 w)
        {
            Vector3 q = parentTransform == null ? w : parentTransform.InverseTransformPoint(w);
            Vector3 r = Quaternion.Inverse(localRotation) * (q - localPosition);
            return new Vector3(Div(r.x, localScale.x), Div(r.y, localScale.y), Div(r.z, localScale.z));
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
        public void Translate(Vector3 v) => Translate(v.x, v.y, v.z);

        /// <summary>A child by relative path, inactive ones included; a missing one is made empty.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.children.FirstOrDefault(c => c.name == part);
                // Unity's Transform.Find returns null for a missing child; this stub never returns
                // null, so a caller's null test never fires and a mistyped path yields a new empty
                // object.
                if (next == null)
                {
                    next = new GameObject(part, false).transform;
                    next.go.isAsset = false;
                    next.parentTransform = t;
                    t.children.Add(next);
                }
                t = next;
            }
            return t;
        }

        public Transform FindChild(string path) => Find(path);

        internal override void CopyTo(Component copy, Func<object, object> map)
        {
            Transform t = (Transform)copy;
            t.localPosition = localPosition;
            t.localRotation = localRotation;
            t.localScale = localScale;
        }
    }
}
