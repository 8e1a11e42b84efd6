// Part of the stand-in for uLua's LuaScriptMgr: the Push, Get and Check statics the wrappers call.
using System;
using LuaType = KeraLua.LuaType;
using LuaInterface;
using UnityEngine;
using KLua = KeraLua.Lua;

public partial class LuaScriptMgr
{
    static LuaState State(IntPtr L, out KLua l)
    {
        return LuaState.Get(L, out l);
    }

    static KLua Thread(IntPtr L)
    {
        KLua l;
        State(L, out l);
        return l;
    }

    // ---- push ----

    public static void Push(IntPtr L, bool b) { Thread(L).PushBoolean(b); }
    public static void Push(IntPtr L, int n) { Thread(L).PushInteger(n); }
    public static void Push(IntPtr L, uint n) { Thread(L).PushInteger(n); }
    public static void Push(IntPtr L, long n) { Thread(L).PushInteger(n); }
    public static void Push(IntPtr L, ulong n) { LuaState.PushNumber(Thread(L), n); }
    public static void Push(IntPtr L, byte n) { Thread(L).PushInteger(n); }
    public static void Push(IntPtr L, sbyte n) { Thread(L).PushInteger(n); }
    public static void Push(IntPtr L, char c) { Thread(L).PushInteger(c); }
    public static void Push(IntPtr L, float n) { LuaState.PushNumber(Thread(L), n); }
    public static void Push(IntPtr L, double n) { LuaState.PushNumber(Thread(L), n); }
    public static void Push(IntPtr L, string s) { PushVarObject(L, s); }
    public static void Push(IntPtr L, Vector2 v) { PushVarObject(L, v); }
    public static void Push(IntPtr L, Vector3 v) { PushVarObject(L, v); }
    public static void Push(IntPtr L, Vector4 v) { PushVarObject(L, v); }
    public static void Push(IntPtr L, Quaternion q) { PushVarObject(L, q); }
    public static void Push(IntPtr L, Color c) { PushVarObject(L, c); }
    public static void Push(IntPtr L, UnityEngine.Object o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, Type t) { PushVarObject(L, t); }
    public static void Push(IntPtr L, Enum e) { PushVarObject(L, e); }
    public static void Push(IntPtr L, Delegate d) { PushVarObject(L, d); }
    public static void Push(IntPtr L, LuaTable t) { PushVarObject(L, t); }

    public static void PushObject(IntPtr L, object o) { PushVarObject(L, o); }
    public static void PushValue(IntPtr L, object o) { PushVarObject(L, o); }
    public static void PushArray(IntPtr L, Array a) { PushVarObject(L, a); }

    /// Any value, by its runtime type: numbers, strings, arrays as tables, objects as userdata.
    public static void PushVarObject(IntPtr L, object o)
    {
        KLua l;
        State(L, out l).PushVar(l, o);
    }

    /// Writes a changed struct back into the userdata it came from.
    public static void SetValueObject(IntPtr L, int idx, object o)
    {
        KLua l;
        State(L, out l).SetObject(l, idx, o);
    }

    // ---- read ----

    /// Fails unless exactly count arguments were passed.
    public static void CheckArgsCount(IntPtr L, int count)
    {
        int n = Thread(L).GetTop();
        // A wrong count is thrown as a C# LuaException, which Dispatch in LuaState turns into a
        // false result and message that the wrapped function then raises in Lua; uLua raises the
        // error itself, with luaL_error.
        if (n != count) throw new LuaException(string.Format("no overload takes {0} arguments ({1} expected)", n, count));
    }

    /// Whether the arguments from begin on fit the given types.
    public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
    {
        KLua l;
        LuaState s = State(L, out l);
        for (int i = 0; i < types.Length; i++)
        {
            if (!s.Fits(l, begin + i, types[i], false)) return false;
        }
        return true;
    }

    /// The object a userdata holds; null for anything else.
    public static object GetLuaObject(IntPtr L, int idx)
    {
        KLua l;
        return State(L, out l).ToObject(l, idx);
    }

    public static object GetVarObject(IntPtr L, int idx)
    {
        KLua l;
        return State(L, out l).ToVar(l, idx);
    }

    public static object GetNetObject(IntPtr L, int idx, Type t)
    {
        KLua l;
        return State(L, out l).ToType(l, idx, t);
    }

    public static UnityEngine.Object GetUnityObject(IntPtr L, int idx, Type t)
    {
        return (UnityEngine.Object)GetNetObject(L, idx, t);
    }

    /// The object a method is called on (obj:Method()); fails with the type's name when there is none.
    public static object GetNetObjectSelf(IntPtr L, int idx, string typeName)
    {
        KLua l;
        LuaState s = State(L, out l);
        object o = s.ToObject(l, idx);
        if (o == null) throw new LuaException(string.Format("{0} expected as self, got {1} (call with ':')", typeName, s.TypeName(l, idx)));
        return o;
    }

    public static object GetUnityObjectSelf(IntPtr L, int idx, string typeName)
    {
        object o = GetNetObjectSelf(L, idx, typeName);
        if ((UnityEngine.Object)o == null) throw new LuaException(typeName + " has been destroyed");
        return o;
    }

    public static Type GetTypeObject(IntPtr L, int idx)
    {
        return (Type)GetNetObject(L, idx, typeof(Type));
    }

    /// A number (or numeric string, or enum value) as double.
    public static double GetNumber(IntPtr L, int idx)
    {
        KLua l;
        LuaState s = State(L, out l);
        if (l.IsNumber(idx)) return l.ToNumber(idx);
        object o = s.ToObject(l, idx);
        if (o is Enum) return Convert.ToDouble(o);
        throw new LuaException(string.Format("bad argument #{0} (number expected, got {1})", idx, s.TypeName(l, idx)));
    }

    /// A boolean; nil reads as false.
    public static bool GetBoolean(IntPtr L, int idx)
    {
        KLua l;
        LuaState s = State(L, out l);
        LuaType t = l.Type(idx);
        if (t == LuaType.Boolean || t == LuaType.Nil) return l.ToBoolean(idx);
        throw new LuaException(string.Format("bad argument #{0} (boolean expected, got {1})", idx, s.TypeName(l, idx)));
    }

    /// A string; a number as Lua writes it, an object by its ToString, nil as null.
    public static string GetLuaString(IntPtr L, int idx)
    {
        KLua l;
        LuaState s = State(L, out l);
        switch (l.Type(idx))
        {
            case LuaType.String: return l.ToString(idx, false);
            case LuaType.Number: return LuaState.NumberText(l, idx);
            case LuaType.None:
            case LuaType.Nil: return null;
        }
        object o = s.ToObject(l, idx);
        if (o != null) return o.ToString();
        throw new LuaException(string.Format("bad argument #{0} (string expected, got {1})", idx, s.TypeName(l, idx)));
    }

    public static string GetString(IntPtr L, int idx)
    {
        return GetLuaString(L, idx);
    }

    public static Vector2 GetVector2(IntPtr L, int idx) { return (Vector2)GetNetObject(L, idx, typeof(Vector2)); }
    public static Vector3 GetVector3(IntPtr L, int idx) { return (Vector3)GetNetObject(L, idx, typeof(Vector3)); }
    public static Vector4 GetVector4(IntPtr L, int idx) { return (Vector4)GetNetObject(L, idx, typeof(Vector4)); }
    public static Color GetColor(IntPtr L, int idx) { return (Color)GetNetObject(L, idx, typeof(Color)); }

    public static LuaFunction GetLuaFunction(IntPtr L, int idx) { return (LuaFunction)GetNetObject(L, idx, typeof(LuaFunction)); }
    public static LuaFunction ToLuaFunction(IntPtr L, int idx) { return GetLuaFunction(L, idx); }
    public static LuaTable GetLuaTable(IntPtr L, int idx) { return (LuaTable)GetNetObject(L, idx, typeof(LuaTable)); }
    public static LuaStringBuffer GetStringBuffer(IntPtr L, int idx) { return (LuaStringBuffer)GetNetObject(L, idx, typeof(LuaStringBuffer)); }

    /// count arguments from start, each as GetVarObject reads it.
    public static object[] GetParamsObject(IntPtr L, int start, int count)
    {
        KLua l;
        LuaState s = State(L, out l);
        object[] r = new object[Math.Max(0, count)];
        for (int i = 0; i < r.Length; i++) r[i] = s.ToVar(l, start + i);
        return r;
    }

    public static T[] GetArrayNumber<T>(IntPtr L, int idx) { return (T[])GetNetObject(L, idx, typeof(T[])); }
    public static T[] GetArrayObject<T>(IntPtr L, int idx) { return (T[])GetNetObject(L, idx, typeof(T[])); }
    public static string[] GetArrayString(IntPtr L, int idx) { return (string[])GetNetObject(L, idx, typeof(string[])); }
    public static bool[] GetArrayBool(IntPtr L, int idx) { return (bool[])GetNetObject(L, idx, typeof(bool[])); }
}
