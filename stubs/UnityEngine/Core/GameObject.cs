// Stand-in for Unity's UnityEngine.GameObject: components, active flags, tags, layers and Find.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        /// Every live GameObject of the scene, in creation order.
        internal static readonly List<GameObject> s_All = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        Transform m_Transform;
        bool m_ActiveSelf = true;
        string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            m_Transform = new Transform();
            Attach(m_Transform);
            s_All.Add(this);
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        /// A loaded asset (a prefab) is outside the scene: no messages, not found by Find.
        internal bool m_IsAsset;

        internal static GameObject CreateAsset(string name)
        {
            GameObject go = new GameObject(name);
            s_All.Remove(go);
            go.m_IsAsset = true;
            return go;
        }
        /// <summary>
        /// Any int is kept here; Unity accepts only layers 0 to 31 and logs an error for any other
        /// value.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }

        public string tag
        {
            get { return m_Tag; }
            // Any string is accepted here and null becomes Untagged, unlike Unity, which throws
            // for a tag that is not defined in its tag list.
            set { m_Tag = value ?? "Untagged"; }
        }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (!m_ActiveSelf) return false;
                Transform p = m_Transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool before = activeInHierarchy;
            m_ActiveSelf = value;
            bool after = activeInHierarchy;
            if (before != after && !m_IsAsset) Lifecycle.OnActiveChanged(this, after);
        }

        internal void Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }
        internal void RemoveComponent(Component c) { m_Components.Remove(c); }

        /// For Instantiate: the flags of the original, set without messages.
        internal void CopyFlags(GameObject from)
        {
            m_ActiveSelf = from.m_ActiveSelf;
            m_Tag = from.m_Tag;
            layer = from.layer;
            isStatic = from.isStatic;
        }

        /// A primitive shape: a renderer and the matching collider.
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            // Cylinder falls to the default here and gets a MeshCollider, unlike Unity, which
            // gives a cylinder a CapsuleCollider; no mesh or material is assigned either, unlike
            // Unity's primitives.
            switch (type)
            {
                case PrimitiveType.Sphere: go.AddComponent<SphereCollider>(); break;
                case PrimitiveType.Capsule: go.AddComponent<CapsuleCollider>(); break;
                case PrimitiveType.Cube: go.AddComponent<BoxCollider>(); break;
                default: go.AddComponent<MeshCollider>(); break;
            }
            return go;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform) || componentType.IsSubclassOf(typeof(Transform)))
            {
                if (componentType == typeof(RectTransform) && !(m_Transform is RectTransform)) return ReplaceTransform();
                return m_Transform;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            Serialization.FillDefaults(c);
            if (!m_IsAsset) Lifecycle.OnComponentAdded(c);
            return c;
        }

        /// The Transform gives way to a RectTransform; the old one is destroyed, as in Unity, so a
        /// reference to it held from before is stale.
        Component ReplaceTransform()
        {
            RectTransform rt = new RectTransform();
            rt.CopyFrom(m_Transform);
            int idx = m_Components.IndexOf(m_Transform);
            m_Components[idx] = rt;
            rt.m_GameObject = this;
            m_Transform.m_Destroyed = true;
            m_Transform = rt;
            return rt;
        }

        static bool Fits(Component c, Type type)
        {
            return c != null && !c.m_Destroyed && type.IsInstanceOfType(c);
        }

        public T GetComponent<T>()
        {
            Component c = GetComponent(typeof(T));
            return c == null ? default(T) : (T)(object)c;
        }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (Fits(c, type)) return c;
            }
            return null;
        }
        /// By class name, as the game's Lua asks through the reflection binding.
        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
            {
                if (c == null) continue;
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                {
                    if (t.Name == type || t.FullName == type) return c;
                }
            }
            return null;
        }
        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            foreach (Component c in m_Components)
            {
                if (Fits(c, type)) list.Add(c);
            }
            return list.ToArray();
        }

        void CollectInChildren(Type type, bool includeInactive, List<Component> into, bool firstOnly)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components)
            {
                if (Fits(c, type))
                {
                    into.Add(c);
                    if (firstOnly) return;
                }
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                child.gameObject.CollectInChildren(type, includeInactive, into, firstOnly);
                if (firstOnly && into.Count > 0) return;
            }
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            Component c = GetComponentInChildren(typeof(T), includeInactive);
            return c == null ? default(T) : (T)(object)c;
        }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list, true);
            return list.Count > 0 ? list[0] : null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            Component[] cs = GetComponentsInChildren(typeof(T), includeInactive);
            T[] result = new T[cs.Length];
            for (int i = 0; i < cs.Length; i++) result[i] = (T)(object)cs[i];
            return result;
        }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list, false);
            return list.ToArray();
        }
        public T GetComponentInParent<T>()
        {
            Component c = GetComponentInParent(typeof(T));
            return c == null ? default(T) : (T)(object)c;
        }
        public Component GetComponentInParent(Type type)
        {
            // Inactive objects are searched too, unlike Unity, where GetComponentInParent without
            // includeInactive returns only components on active GameObjects.
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        /// The components of a type on this object and its parents, nearest first.
        public Component[] GetComponentsInParent(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents(type));
            }
            return list.ToArray();
        }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
                MethodInfo m = Lifecycle.FindMethod(c.GetType(), methodName);
                if (m == null) continue;
                ParameterInfo[] ps = m.GetParameters();
                received = true;
                try
                {
                    m.Invoke(c, ps.Length == 0 ? null : new object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException ?? e);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
        public void BroadcastMessage(string methodName, object parameter)
        {
            // Each object gets DontRequireReceiver, so no "has no receiver" error is ever logged,
            // unlike Unity, where the two-argument BroadcastMessage requires a receiver.
            SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                child.gameObject.BroadcastMessage(methodName, parameter);
            }
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.DestroyNow();
            if (activeInHierarchy) Lifecycle.OnActiveChanged(this, false);
            foreach (Component c in m_Components.ToArray())
            {
                if (!(c is Transform)) c.DestroyNow();
            }
            m_Transform.SetParent(null, false);
            m_Transform.m_Destroyed = true;
            m_Destroyed = true;
            s_All.Remove(this);
        }

        /// Unity's Find: a name, or a path from a root ("A/B/C", "/A" for a root only); active objects only.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in s_All)
                {
                    if (go.name == name && go.activeInHierarchy) return go;
                }
                return null;
            }
            bool rootOnly = name[0] == '/';
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject go in s_All)
            {
                if (go.m_Transform.parent != null || go.name != parts[0] || !go.activeInHierarchy) continue;
                if (rootOnly && parts.Length > 1) continue;
                Transform t = parts.Length == 1 ? go.m_Transform : go.m_Transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            if (!rootOnly)
            {
                foreach (GameObject go in s_All)
                {
                    if (!go.activeInHierarchy) continue;
                    Transform t = go.m_Transform.Find(name);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined just yields an empty array here, unlike Unity, which
            // throws for it.
            return s_All.FindAll(go => go.m_Tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public enum PrimitiveType
    {
        Sphere = 0,
        Capsule = 1,
        Cylinder = 2,
        Cube = 3,
        Plane = 4,
        Quad = 5
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Only the one-type constructor exists here; Unity's attribute also takes two or three
        /// types, into m_Type1 and m_Type2.
        /// </summary>
        public Type m_Type0;

        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
