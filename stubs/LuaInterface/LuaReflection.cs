// Part of the stand-in for uLua's runtime: members that no wrapper lists, served by reflection over the C# type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;
using KLua = KeraLua.Lua;

namespace LuaInterface
{
    static class LuaReflection
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        /// A field, a property, or the methods (constructors for "New") of one name.
        sealed class Member
        {
            public FieldInfo field;
            public PropertyInfo property;
            public MethodBase[] methods;
            public LuaCSFunction invoke;
        }

        static readonly Dictionary<Type, Dictionary<string, Member>> members = new Dictionary<Type, Dictionary<string, Member>>();

        static bool Exported(MemberInfo m)
        {
            return !m.IsDefined(typeof(NoToLuaAttribute), true);
        }

        static Member Find(Type t, string name)
        {
            Dictionary<string, Member> byName;
            if (!members.TryGetValue(t, out byName))
            {
                byName = new Dictionary<string, Member>();
                members[t] = byName;
            }
            Member m;
            if (byName.TryGetValue(name, out m)) return m;
            List<MethodBase> methods = new List<MethodBase>();
            if (name == "New")
            {
                foreach (ConstructorInfo c in t.GetConstructors()) methods.Add(c);
            }
            foreach (MemberInfo mi in t.GetMember(name, All))
            {
                if (!Exported(mi)) continue;
                FieldInfo f = mi as FieldInfo;
                PropertyInfo p = mi as PropertyInfo;
                MethodInfo me = mi as MethodInfo;
                // GetMember lists the most derived declaration first.
                if (f != null && m == null && methods.Count == 0) m = new Member { field = f };
                else if (p != null && m == null && methods.Count == 0 && p.GetIndexParameters().Length == 0) m = new Member { property = p };
                else if (me != null && m == null && !me.IsGenericMethodDefinition) methods.Add(me);
            }
            if (m == null && methods.Count > 0 || name == "New" && t.IsValueType)
            {
                MethodBase[] cands = methods.ToArray();
                m = new Member { methods = cands };
                m.invoke = L => Invoke(L, t, cands);
            }
            else if (m == null && name == "GetClassType")
            {
                // As every generated wrapper has it, for the types registered without members.
                m = new Member { methods = new MethodBase[0] };
                m.invoke = L =>
                {
                    KLua l;
                    State(L, out l).PushVar(l, t);
                    return 1;
                };
            }
            byName[name] = m;
            return m;
        }

        static LuaState State(IntPtr L, out KLua l)
        {
            return LuaState.Get(L, out l);
        }

        /// obj.key for a key no wrapper lists: (value, whether Lua may cache it).
        internal static int Get(IntPtr L)
        {
            KLua l;
            LuaState s = State(L, out l);
            object o = s.ToObject(l, 1);
            if (o != null && l.Type(2) == LuaType.Number && o is IList)
            {
                s.PushVar(l, ((IList)o)[(int)l.ToInteger(2)]);
                l.PushBoolean(false);
                return 2;
            }
            Member m = o == null || l.Type(2) != LuaType.String ? null : Find(o.GetType(), l.ToString(2, false));
            return PushMember(s, l, m, o);
        }

        /// Class.key for a key no wrapper lists: statics, "New", or a method (callable with the object first).
        internal static int StaticGet(IntPtr L)
        {
            KLua l;
            LuaState s = State(L, out l);
            Type t = LuaState.TypeOf(l.ToInteger(1));
            Member m = t == null || l.Type(2) != LuaType.String ? null : Find(t, l.ToString(2, false));
            if (m != null && m.methods == null && !(m.field != null ? m.field.IsStatic : (m.property.GetGetMethod() ?? m.property.GetSetMethod()).IsStatic)) m = null;
            return PushMember(s, l, m, null);
        }

        static int PushMember(LuaState s, KLua l, Member m, object o)
        {
            if (m == null)
            {
                l.PushNil();
                l.PushBoolean(false);
            }
            else if (m.methods != null)
            {
                s.PushFunction(l, m.invoke);
                l.PushBoolean(true);
            }
            else if (m.field != null)
            {
                s.PushVar(l, m.field.GetValue(o));
                l.PushBoolean(m.field.IsLiteral);
            }
            else
            {
                if (!m.property.CanRead) throw new LuaException(m.property.Name + " cannot be read");
                s.PushVar(l, m.property.GetValue(o, null));
                l.PushBoolean(false);
            }
            return 2;
        }

        /// obj.key = value for a key no wrapper lists.
        internal static int Set(IntPtr L)
        {
            KLua l;
            LuaState s = State(L, out l);
            object o = s.ToObject(l, 1);
            string name = l.ToString(2, false);
            Member m = o == null || name == null ? null : Find(o.GetType(), name);
            if (!Assign(s, l, m, o))
            {
                throw new LuaException(string.Format("unknown member {0} of {1}", name, s.TypeName(l, 1)));
            }
            return 0;
        }

        /// Class.key = value: true when the type has such a static.
        internal static int StaticSet(IntPtr L)
        {
            KLua l;
            LuaState s = State(L, out l);
            Type t = LuaState.TypeOf(l.ToInteger(1));
            Member m = t == null || l.Type(2) != LuaType.String ? null : Find(t, l.ToString(2, false));
            l.PushBoolean(Assign(s, l, m, null));
            return 1;
        }

        static bool Assign(LuaState s, KLua l, Member m, object o)
        {
            if (m == null || m.methods != null) return false;
            if (m.field != null)
            {
                if (o == null && !m.field.IsStatic || m.field.IsLiteral || m.field.IsInitOnly) return false;
                m.field.SetValue(o, s.ToType(l, 3, m.field.FieldType));
                return true;
            }
            MethodInfo set = m.property.GetSetMethod();
            if (set == null || o == null && !set.IsStatic) return false;
            m.property.SetValue(o, s.ToType(l, 3, m.property.PropertyType), null);
            return true;
        }

        /// Calls the first candidate whose parameters the Lua arguments fit. An instance method takes the
        /// object as argument 1; out parameters come back as extra results.
        static int Invoke(IntPtr L, Type t, MethodBase[] cands)
        {
            KLua l;
            LuaState s = State(L, out l);
            int top = l.GetTop();
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (MethodBase mb in cands)
                {
                    bool instance = !mb.IsStatic && !mb.IsConstructor;
                    int first = instance ? 2 : 1;
                    if (instance && !t.IsInstanceOfType(s.ToObject(l, 1))) continue;
                    object[] args = Arguments(s, l, mb.GetParameters(), first, top, pass == 0);
                    if (args == null) continue;
                    object result;
                    if (mb.IsConstructor) result = ((ConstructorInfo)mb).Invoke(args);
                    else result = mb.Invoke(instance ? s.ToObject(l, 1) : null, args);
                    int n = 0;
                    MethodInfo mi = mb as MethodInfo;
                    if (mi == null || mi.ReturnType != typeof(void))
                    {
                        s.PushVar(l, result);
                        n++;
                    }
                    ParameterInfo[] ps = mb.GetParameters();
                    for (int i = 0; i < ps.Length; i++)
                    {
                        if (!ps[i].ParameterType.IsByRef) continue;
                        s.PushVar(l, args[i]);
                        n++;
                    }
                    return n;
                }
            }
            if (cands.Length == 0 && t.IsValueType && top == 0)
            {
                s.PushVar(l, Activator.CreateInstance(t));
                return 1;
            }
            throw new LuaException(string.Format("no overload of {0}.{1} takes these arguments",
                t.Name, cands.Length > 0 ? cands[0].Name : "New"));
        }

        /// The Lua arguments first..top as the parameters' values, or null when they do not fit.
        static object[] Arguments(LuaState s, KLua l, ParameterInfo[] ps, int first, int top, bool strict)
        {
            object[] args = new object[ps.Length];
            int idx = first;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                if (p.IsOut)
                {
                    continue;
                }
                if (i == ps.Length - 1 && p.IsDefined(typeof(ParamArrayAttribute), false) && !(idx == top && s.Fits(l, idx, p.ParameterType, strict)))
                {
                    Type e = p.ParameterType.GetElementType();
                    Array rest = Array.CreateInstance(e, Math.Max(0, top - idx + 1));
                    for (int j = 0; idx <= top; j++, idx++)
                    {
                        if (!s.Fits(l, idx, e, strict)) return null;
                        rest.SetValue(s.ToType(l, idx, e), j);
                    }
                    args[i] = rest;
                    continue;
                }
                if (idx > top)
                {
                    if (!p.HasDefaultValue) return null;
                    args[i] = p.DefaultValue;
                    continue;
                }
                if (!s.Fits(l, idx, p.ParameterType, strict)) return null;
                args[i] = s.ToType(l, idx, p.ParameterType);
                idx++;
            }
            return idx > top ? args : null;
        }

        /// Calls a C# delegate held by Lua.
        internal static int CallObject(IntPtr L)
        {
            KLua l;
            LuaState s = State(L, out l);
            Delegate d = s.ToObject(l, 1) as Delegate;
            if (d == null) throw new LuaException("attempt to call a " + s.TypeName(l, 1));
            return Invoke(L, d.GetType(), new MethodBase[] { d.GetType().GetMethod("Invoke") });
        }

        /// a op b through the C# operator of either operand's type (vectors, colours, ...).
        internal static int Operator(IntPtr L)
        {
            KLua l;
            LuaState s = State(L, out l);
            string name = l.ToString(3, false);
            l.SetTop(name == "op_UnaryNegation" ? 1 : 2);
            object a = s.ToObject(l, 1), b = s.ToObject(l, 2);
            Type t = a != null ? a.GetType() : b.GetType();
            List<MethodBase> ops = new List<MethodBase>();
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                if (m.Name == name) ops.Add(m);
            }
            if (b != null && a != null && b.GetType() != t)
            {
                foreach (MethodInfo m in b.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if (m.Name == name) ops.Add(m);
                }
            }
            return Invoke(L, t, ops.ToArray());
        }

        internal static int ToText(IntPtr L)
        {
            KLua l;
            LuaState s = State(L, out l);
            object o = s.ToObject(l, 1);
            l.PushString(o == null ? "null" : o.ToString());
            return 1;
        }

        /// == between two userdata: Unity's rule for Unity objects (destroyed equals destroyed), else Equals.
        internal static int Equal(IntPtr L)
        {
            KLua l;
            LuaState s = State(L, out l);
            object a = s.ToObject(l, 1), b = s.ToObject(l, 2);
            UnityEngine.Object ua = a as UnityEngine.Object, ub = b as UnityEngine.Object;
            l.PushBoolean(!ReferenceEquals(ua, null) || !ReferenceEquals(ub, null) ? ua == ub : Equals(a, b));
            return 1;
        }
    }
}
