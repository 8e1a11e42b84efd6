// Part of the stand-in for uLua's LuaState: C# values to Lua and back.
using System;
using System.Globalization;
using KeraLua;
using UnityEngine;
using KLua = KeraLua.Lua;

namespace LuaInterface
{
    public partial class LuaState
    {
        /// Pushes any C# value: primitives and strings as Lua values, arrays as tables, Lua references as
        /// themselves, a destroyed Unity object as nil, anything else as userdata.
        internal void PushVar(KLua l, object o)
        {
            if (o == null)
            {
                l.PushNil();
                return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Boolean: l.PushBoolean((bool)o); return;
                case TypeCode.String: l.PushString((string)o); return;
                case TypeCode.Int32: l.PushInteger((int)o); return;
                case TypeCode.UInt32: l.PushInteger((uint)o); return;
                case TypeCode.Int64: l.PushInteger((long)o); return;
                case TypeCode.Int16: l.PushInteger((short)o); return;
                case TypeCode.UInt16: l.PushInteger((ushort)o); return;
                case TypeCode.Byte: l.PushInteger((byte)o); return;
                case TypeCode.SByte: l.PushInteger((sbyte)o); return;
                case TypeCode.Char: l.PushInteger((char)o); return;
                case TypeCode.UInt64: PushNumber(l, (ulong)o); return;
                case TypeCode.Single: PushNumber(l, (float)o); return;
                case TypeCode.Double: PushNumber(l, (double)o); return;
                case TypeCode.Decimal: PushNumber(l, (double)(decimal)o); return;
            }
            if (o is Enum)
            {
                PushObject(l, o);
                return;
            }
            LuaBase r = o as LuaBase;
            if (r != null)
            {
                if (r.owner == this) l.RawGetInteger(LuaRegistry.Index, r.reference);
                else l.PushNil();
                return;
            }
            LuaStringBuffer sb = o as LuaStringBuffer;
            if (sb != null)
            {
                l.PushBuffer(sb.buffer);
                return;
            }
            UnityEngine.Object uo = o as UnityEngine.Object;
            if (!ReferenceEquals(uo, null) && uo == null)
            {
                l.PushNil();
                return;
            }
            Array a = o as Array;
            if (a != null && a.Rank == 1)
            {
                l.CheckStack(2);
                l.CreateTable(a.Length, 0);
                for (int i = 0; i < a.Length; i++)
                {
                    PushVar(l, a.GetValue(i));
                    l.RawSetInteger(-2, i + 1);
                }
                return;
            }
            PushObject(l, o);
        }

        /// Whole numbers go as Lua integers, so they print as uLua printed them ("3", not "3.0").
        internal static void PushNumber(KLua l, double d)
        {
            if (d == Math.Floor(d) && Math.Abs(d) < 9007199254740992.0) l.PushInteger((long)d);
            else l.PushNumber(d);
        }

        /// A Lua value as C#: nil null, numbers double, strings, booleans, tables LuaTable, functions
        /// LuaFunction, userdata the object it holds.
        internal object ToVar(KLua l, int idx)
        {
            switch (l.Type(idx))
            {
                case LuaType.Boolean: return l.ToBoolean(idx);
                case LuaType.Number: return l.ToNumber(idx);
                case LuaType.String: return l.ToString(idx, false);
                case LuaType.Table: return new LuaTable(this, Ref(l, idx));
                case LuaType.Function: return new LuaFunction(this, Ref(l, idx));
                case LuaType.UserData: return ToObject(l, idx);
            }
            return null;
        }

        static bool IsNumeric(Type t)
        {
            return t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr) || t == typeof(decimal);
        }

        static bool IsVectorLike(Type t)
        {
            return t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Quaternion) || t == typeof(Color);
        }

        /// Whether the value at idx converts to t; strict rejects fractions for integer types (overloads).
        internal bool Fits(KLua l, int idx, Type t, bool strict)
        {
            if (t == typeof(object)) return true;
            if (t.IsByRef) t = t.GetElementType();
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            switch (l.Type(idx))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !t.IsValueType || u != t;
                case LuaType.Number:
                    if (u.IsEnum) return true;
                    if (!IsNumeric(u)) return false;
                    if (!strict || u == typeof(float) || u == typeof(double) || u == typeof(decimal)) return true;
                    return l.IsInteger(idx) || l.ToNumber(idx) == Math.Floor(l.ToNumber(idx));
                case LuaType.String:
                    return u == typeof(string) || u == typeof(LuaStringBuffer) || (!strict && u.IsEnum);
                case LuaType.Boolean:
                    return u == typeof(bool);
                case LuaType.Table:
                    return u == typeof(LuaTable) || u.IsArray || IsVectorLike(u);
                case LuaType.Function:
                    return u == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(u);
                case LuaType.UserData:
                    object o = ToObject(l, idx);
                    if (o == null) return false;
                    return u.IsInstanceOfType(o) || o is Enum && (u.IsEnum || IsNumeric(u));
            }
            return false;
        }

        /// The value at idx converted to t; a LuaException names the argument when it does not convert.
        internal object ToType(KLua l, int idx, Type t)
        {
            if (t == typeof(object)) return ToVar(l, idx);
            if (t.IsByRef) t = t.GetElementType();
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            switch (l.Type(idx))
            {
                case LuaType.None:
                case LuaType.Nil:
                    if (!t.IsValueType || u != t) return null;
                    break;
                case LuaType.Number:
                    if (u.IsEnum) return Enum.ToObject(u, l.IsInteger(idx) ? l.ToInteger(idx) : (long)l.ToNumber(idx));
                    if (IsNumeric(u))
                    {
                        return l.IsInteger(idx) ? FromInteger(l.ToInteger(idx), u) : FromDouble(l.ToNumber(idx), u);
                    }
                    break;
                case LuaType.String:
                    if (u == typeof(string)) return l.ToString(idx, false);
                    if (u == typeof(LuaStringBuffer)) return new LuaStringBuffer(l.ToBuffer(idx, false));
                    if (u.IsEnum) return Enum.Parse(u, l.ToString(idx, false));
                    break;
                case LuaType.Boolean:
                    if (u == typeof(bool)) return l.ToBoolean(idx);
                    break;
                case LuaType.Table:
                    if (u == typeof(LuaTable)) return new LuaTable(this, Ref(l, idx));
                    if (u.IsArray) return ToArray(l, idx, u.GetElementType());
                    if (IsVectorLike(u)) return ToVector(l, idx, u);
                    break;
                case LuaType.Function:
                    if (u == typeof(LuaFunction)) return new LuaFunction(this, Ref(l, idx));
                    if (typeof(Delegate).IsAssignableFrom(u))
                    {
                        Delegate d = LuaScriptMgr.MakeDelegate(u, new LuaFunction(this, Ref(l, idx)));
                        if (d != null) return d;
                        throw new LuaException("no delegate factory for " + u.FullName);
                    }
                    break;
                case LuaType.UserData:
                    object o = ToObject(l, idx);
                    if (o == null) break;
                    if (u.IsInstanceOfType(o))
                    {
                        UnityEngine.Object uo = o as UnityEngine.Object;
                        return !ReferenceEquals(uo, null) && uo == null ? null : o;
                    }
                    if (o is Enum && u.IsEnum) return Enum.ToObject(u, Convert.ToInt64(o));
                    if (o is Enum && IsNumeric(u)) return FromInteger(Convert.ToInt64(o), u);
                    break;
            }
            throw new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, t.Name, TypeName(l, idx)));
        }

        internal string TypeName(KLua l, int idx)
        {
            object o = ToObject(l, idx);
            return o != null ? o.GetType().Name : l.TypeName(l.Type(idx));
        }

        /// A Lua integer cast to t as C# casts it (wrapping, no overflow check).
        static object FromInteger(long v, Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Int32: return (int)v;
                case TypeCode.UInt32: return (uint)v;
                case TypeCode.Int64: return v;
                case TypeCode.UInt64: return (ulong)v;
                case TypeCode.Int16: return (short)v;
                case TypeCode.UInt16: return (ushort)v;
                case TypeCode.Byte: return (byte)v;
                case TypeCode.SByte: return (sbyte)v;
                case TypeCode.Char: return (char)v;
                case TypeCode.Single: return (float)v;
                case TypeCode.Decimal: return (decimal)v;
            }
            return (double)v;
        }

        static object FromDouble(double d, Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Single: return (float)d;
                case TypeCode.Double: return d;
                case TypeCode.Decimal: return (decimal)d;
                case TypeCode.UInt64: return d >= 9.2e18 ? (ulong)d : (ulong)(long)d;
            }
            return FromInteger((long)d, t);
        }

        /// A Lua string for a number, as Lua writes it.
        internal static string NumberText(KLua l, int idx)
        {
            if (l.IsInteger(idx)) return l.ToInteger(idx).ToString(CultureInfo.InvariantCulture);
            return l.ToNumber(idx).ToString("G14", CultureInfo.InvariantCulture);
        }

        Array ToArray(KLua l, int idx, Type element)
        {
            idx = l.AbsIndex(idx);
            int n = (int)l.RawLen(idx);
            Array a = Array.CreateInstance(element, n);
            l.CheckStack(2);
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(idx, i + 1);
                a.SetValue(ToType(l, l.GetTop(), element), i);
                l.Pop(1);
            }
            return a;
        }

        float Field(KLua l, int idx, string name, float missing)
        {
            l.PushString(name);
            l.RawGet(idx);
            float f = l.Type(-1) == LuaType.Number ? (float)l.ToNumber(-1) : missing;
            l.Pop(1);
            return f;
        }

        /// A table {x=, y=, z=, w=} (or {r=, g=, b=, a=}) as a Unity vector, quaternion or colour.
        object ToVector(KLua l, int idx, Type t)
        {
            idx = l.AbsIndex(idx);
            if (t == typeof(Color)) return new Color(Field(l, idx, "r", 0), Field(l, idx, "g", 0), Field(l, idx, "b", 0), Field(l, idx, "a", 1));
            float x = Field(l, idx, "x", 0), y = Field(l, idx, "y", 0), z = Field(l, idx, "z", 0), w = Field(l, idx, "w", 0);
            if (t == typeof(Vector2)) return new Vector2(x, y);
            if (t == typeof(Vector3)) return new Vector3(x, y, z);
            if (t == typeof(Vector4)) return new Vector4(x, y, z, w);
            return new Quaternion(x, y, z, w);
        }
    }
}
