// Stand-in for Unity's engine (UnityEngine.dll): objects, components, transforms and behaviours,
// only the members that the game's scripts, the host example and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string name_;
        internal bool destroyed;

        public virtual string name { get { return name_; } set { name_ = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object b ? this == b : o == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Rotation is ignored and the original must be a GameObject, unlike Unity, which applies
        /// the rotation and also accepts a component, copying its object.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CopyTree(null, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Value is Component c) c.Remap(map);
            copy.transform.position = position;
            copy.SetLive(true);
            Engine.AwakePending();
            return (T)map[original];
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.Later(t, () => obj.Kill()); }
        /// <summary>
        /// Only a GameObject may be passed here; Unity also accepts a component and keeps its
        /// object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keep = true; }

        internal virtual void Kill() { destroyed = true; }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool activeSelf_ = true, live = true, keep;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return activeSelf_; } }
        public bool activeInHierarchy { get { return activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>Stand-in only: in the running scene (not a prefab), not destroyed, active.</summary>
        public bool running { get { return live && !destroyed && activeInHierarchy; } }

        /// <summary>
        /// No OnEnable or OnDisable is called here, unlike Unity, which calls them when a
        /// behaviour's object becomes active or inactive.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wake = value && !activeSelf_ && live;
            activeSelf_ = value;
            if (wake) Engine.AwakePending();
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T t && !c.destroyed) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            return components.FindAll(c => c is T && !c.destroyed).ConvertAll(c => c as T).ToArray();
        }

        /// <summary>
        /// Awake is not called here but at the next AwakePending (SetActive, Instantiate or frame
        /// start), unlike Unity, which calls Awake during AddComponent when the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject g in Engine.objects) if (g.name == name && g.running) return g;
            return null;
        }

        /// <summary>
        /// A method that no behaviour has is skipped silently, unlike Unity, whose default option
        /// logs an error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m && !m.destroyed) m.Call(methodName, value);
        }

        /// <summary>Stand-in only: makes this object a prefab, kept out of the running scene.</summary>
        public GameObject Prefab() { SetLive(false); return this; }

        internal void SetLive(bool value)
        {
            live = value;
            for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.SetLive(value);
        }

        internal GameObject CopyTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { tag = tag, activeSelf_ = activeSelf_ };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            if (parent != null) copy.transform.SetParent(parent);
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                Component cc = c.Clone();
                cc.gameObject = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.CopyTree(copy.transform, map);
            return copy;
        }

        internal override void Kill()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.Kill();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        internal virtual Component Clone() { return (Component)MemberwiseClone(); }

        // points fields that referred to objects inside the original at their copies
        internal void Remap(Dictionary<Object, Object> map)
        {
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(this);
                    if (v is Object o && map.TryGetValue(o, out Object copy)) f.SetValue(this, copy);
                    else if (v is Object[] arr && Array.Exists(arr, e => e != null && map.ContainsKey(e)))
                    {
                        var a = (Object[])arr.Clone();
                        for (int i = 0; i < a.Length; i++) if (a[i] != null && map.TryGetValue(a[i], out Object c)) a[i] = c;
                        f.SetValue(this, a);
                    }
                }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) { Engine.Later(time, () => { if (!destroyed) Call(methodName, null); }); }

        internal void Call(string method, object arg)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// The local position is kept, so the world position changes, and a null parent throws;
        /// Unity's SetParent keeps the world position by default and accepts null to unparent.
        /// </summary>
        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p.children.Add(this);
            gameObject.SetLive(p.gameObject.live);
        }

        internal Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); } }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
            set
            {
                if (parent == null) { localPosition = value; return; }
                Vector3 s = parent.lossyScale, d = value - parent.position;
                localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
            }
        }
    }
}
