// Part of the Unity stand-in: the message calls of MonoBehaviours (Awake, OnEnable, Start, ...) in Unity's order.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        /// Every live MonoBehaviour, in the order it was added.
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();

        internal static MethodInfo FindMethod(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!s_Methods.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo>();
                s_Methods[type] = byName;
            }
            MethodInfo found;
            if (byName.TryGetValue(name, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
                    {
                        found = m;
                        break;
                    }
                }
                if (found != null) break;
            }
            byName[name] = found;
            return found;
        }

        /// Calls a message on a behaviour if it declares it; an exception is logged, as Unity does.
        internal static object Call(MonoBehaviour mb, string name, params object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return null;
            try
            {
                int n = m.GetParameters().Length;
                object[] a = n == 0 ? null : args.Length >= n ? args : new object[n];
                return m.Invoke(mb, a);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return null;
        }

        internal static void OnComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            s_Behaviours.Add(mb);
            if (c.gameObject.activeInHierarchy) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Call(mb, "Awake");
            }
            if (mb.enabled && !mb.m_OnEnableCalled && mb.IsAlive && mb.gameObject.activeInHierarchy)
            {
                mb.m_OnEnableCalled = true;
                Call(mb, "OnEnable");
            }
        }

        static void Deactivate(MonoBehaviour mb)
        {
            if (mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = false;
                Call(mb, "OnDisable");
            }
        }

        internal static void OnActiveChanged(GameObject go, bool active)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || !mb.IsAlive) continue;
                if (active) Activate(mb);
                else
                {
                    Deactivate(mb);
                    Coroutines.StopAll(mb);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                if (child.gameObject.activeSelf) OnActiveChanged(child.gameObject, active);
            }
        }

        internal static void OnEnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || b.gameObject == null || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Activate(mb);
            else Deactivate(mb);
        }

        internal static void OnComponentDestroy(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            Deactivate(mb);
            Coroutines.StopAll(mb);
            if (mb.m_Awoken) Call(mb, "OnDestroy");
            s_Behaviours.Remove(mb);
        }

        /// The behaviours that take part in this frame's updates.
        internal static MonoBehaviour[] Running()
        {
            return s_Behaviours.FindAll(mb => mb.IsAlive && mb.m_OnEnableCalled).ToArray();
        }
    }
}
