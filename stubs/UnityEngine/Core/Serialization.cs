// Part of the Unity stand-in: the serializer's rules, as Instantiate and AddComponent apply them to fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace UnityEngine
{
    internal static class Serialization
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Assembly s_Engine = typeof(Object).Assembly;
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        /// The fields the serializer keeps: a script's public or [SerializeField] fields, all of an
        /// engine type's own state; never static, readonly, [NonSerialized] or delegate fields.
        internal static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] result;
            if (s_Fields.TryGetValue(type, out result)) return result;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == s_Engine;
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (!Serializable(f.FieldType)) continue;
                    list.Add(f);
                }
            }
            result = list.ToArray();
            s_Fields[type] = result;
            return result;
        }

        static bool Serializable(Type t)
        {
            if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            // Nested collections, such as a List of Lists or an array of arrays, count as
            // serializable here, and so does a Dictionary, since it is a class marked
            // serializable; Unity's serializer keeps none of these.
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            return t.IsClass && !t.IsAbstract && t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t);
        }

        /// A new script component: null serialized fields get the empty value the serializer gives them.
        internal static void FillDefaults(Component c)
        {
            if (c.GetType().Assembly == s_Engine) return;
            foreach (FieldInfo f in Fields(c.GetType()))
            {
                if (f.FieldType.IsValueType || typeof(Object).IsAssignableFrom(f.FieldType) || f.GetValue(c) != null) continue;
                f.SetValue(c, Empty(f.FieldType));
            }
        }

        static object Empty(Type t)
        {
            if (t == typeof(string)) return string.Empty;
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
            return New(t);
        }

        static object New(Type t)
        {
            ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return ctor != null ? ctor.Invoke(null) : FormatterServices.GetUninitializedObject(t);
        }

        /// Copies the serialized fields of one object onto another; references to objects of the
        /// copied hierarchy are pointed at their copies through the map.
        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Fields(from.GetType()))
            {
                f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map));
            }
        }

        static object CopyValue(object value, Type type, Dictionary<Object, Object> map)
        {
            // A null value stays null in the copy; Unity's serializer has no null for a string,
            // array, list or serializable class field and gives such a field an empty value
            // instead.
            if (value == null || value is string) return value;
            Object uo = value as Object;
            if (uo != null)
            {
                Object mapped;
                return map.TryGetValue(uo, out mapped) ? mapped : value;
            }
            Type vt = value.GetType();
            if (vt.IsPrimitive || vt.IsEnum || (vt.IsValueType && vt.Assembly == s_Engine)) return value;
            if (vt.IsArray)
            {
                Array src = (Array)value;
                Array dst = Array.CreateInstance(vt.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++) dst.SetValue(CopyValue(src.GetValue(i), vt.GetElementType(), map), i);
                return dst;
            }
            IList list = value as IList;
            if (list != null && vt.IsGenericType)
            {
                IList dst = (IList)Activator.CreateInstance(vt);
                Type et = vt.GetGenericArguments()[0];
                foreach (object o in list) dst.Add(CopyValue(o, et, map));
                return dst;
            }
            object copy = vt.IsValueType ? value : New(vt);
            CopyFields(value, copy, map);
            return copy;
        }
    }
}
