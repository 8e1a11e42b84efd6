// Stand-in for Unity's UnityEngine.Object: names, identity, and the "destroyed equals null" rule.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        static int s_NextInstanceID = 1;

        [NonSerialized] int m_InstanceID;
        string m_Name = string.Empty;
        [NonSerialized] internal bool m_Destroyed;

        public Object()
        {
            m_InstanceID = s_NextInstanceID++;
        }

        public virtual string name
        {
            // A destroyed object still gives its name here, unlike Unity, which throws
            // MissingReferenceException.
            get { return m_Name; }
            set { m_Name = value; }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }

        internal bool IsAlive { get { return !m_Destroyed; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && o == null && !(other is Object)) return false;
            return this == o;
        }
        public override int GetHashCode() { return m_InstanceID; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// Marks the object destroyed; subclasses detach themselves from the scene.
        internal virtual void DestroyNow()
        {
            m_Destroyed = true;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }
        /// Objects waiting for Destroy: each goes at the end of the frame in which its time comes.
        static readonly List<KeyValuePair<Object, float>> s_Pending = new List<KeyValuePair<Object, float>>();

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            s_Pending.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        /// Run by the player loop at the end of each frame.
        internal static void DestroyPending()
        {
            foreach (KeyValuePair<Object, float> p in s_Pending.ToArray())
            {
                if (p.Value > Time.time) continue;
                s_Pending.Remove(p);
                if (!IsNull(p.Key)) p.Key.DestroyNow();
            }
        }

        internal static void ClearPending() { s_Pending.Clear(); }
        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }
        /// <summary>
        /// allowDestroyingAssets is ignored here, unlike Unity, which refuses to destroy an asset
        /// unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
        /// <summary>
        /// The body is empty here, unlike Unity, where the target survives the load of a new scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        /// A copy of a plain asset (material, curve holder, ...): its fields, under a new identity.
        internal virtual Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_InstanceID = s_NextInstanceID++;
            return copy;
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    [Flags]
    public enum HideFlags
    {
        HideInInspector = 2,
        HideAndDontSave = 61
    }
}
