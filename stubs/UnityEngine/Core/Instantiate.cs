// Part of the Unity stand-in: Object.Instantiate (a deep copy of the hierarchy) and the scene queries of Object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        public static Object Instantiate(Object original) { return Instantiate(original, null, false); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            return Clone(original, parent, instantiateInWorldSpace, null, null);
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object asset = original.CloneAsset();
                asset.name = original.name + "(Clone)";
                return asset;
            }
            GameObject source = go ?? comp.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component> pairs = new List<Component>();
            GameObject copy = CopyHierarchy(source, map, pairs);
            copy.name = source.name + "(Clone)";
            for (int i = 0; i < pairs.Count; i += 2) Serialization.CopyFields(pairs[i], pairs[i + 1], map);
            Transform t = copy.transform;
            if (parent != null) t.SetParent(parent, worldStays);
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;
            for (int i = 1; i < pairs.Count; i += 2) Lifecycle.OnComponentAdded(pairs[i]);
            return comp != null ? map[comp] : copy;
        }

        /// Copies the objects and components of a hierarchy, without their fields and without messages.
        /// The pairs list gets each original component followed by its copy.
        static GameObject CopyHierarchy(GameObject source, Dictionary<Object, Object> map, List<Component> pairs)
        {
            GameObject copy = new GameObject(source.name);
            map[source] = copy;
            copy.CopyFlags(source);
            foreach (Component c in source.m_Components)
            {
                if (c.m_Destroyed) continue;
                Component cc;
                if (c is Transform)
                {
                    if (c is RectTransform) copy.AddComponent(typeof(RectTransform));
                    cc = copy.transform;
                }
                else
                {
                    cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    copy.Attach(cc);
                }
                map[c] = cc;
                pairs.Add(c);
                pairs.Add(cc);
            }
            foreach (Transform child in source.transform.m_Children)
            {
                GameObject cg = CopyHierarchy(child.gameObject, map, pairs);
                cg.transform.m_Parent = copy.transform;
                copy.transform.m_Children.Add(cg.transform);
            }
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        /// The active objects and components of the scene of a type.
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject go in GameObject.s_All)
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) list.Add(go);
                foreach (Component c in go.m_Components)
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) list.Add(c);
                }
            }
            return list.ToArray();
        }
    }
}
