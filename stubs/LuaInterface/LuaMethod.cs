// Stand-in for uLua's global types: LuaMethod and LuaField (a wrapper's entries), NoToLuaAttribute, Debugger, LuaStringBuffer.
using System;
using LuaInterface;

/// A function exported under a name.
public class LuaMethod
{
    public string name;
    public LuaCSFunction func;

    public LuaMethod(string name, LuaCSFunction func)
    {
        this.name = name;
        this.func = func;
    }
}

/// A field exported with its getter and setter; either may be null (write-only or read-only).
public class LuaField
{
    public string name;
    public LuaCSFunction getter;
    public LuaCSFunction setter;

    public LuaField(string name, LuaCSFunction getter, LuaCSFunction setter)
    {
        this.name = name;
        this.getter = getter;
        this.setter = setter;
    }
}

/// Marks a member that is not exported to Lua.
[AttributeUsage(AttributeTargets.All)]
public class NoToLuaAttribute : Attribute
{
}

/// uLua's logger, over Unity's console.
public static class Debugger
{
    public static void LogError(string format, params object[] args)
    {
        UnityEngine.Debug.LogError(args == null || args.Length == 0 ? format : string.Format(format, args));
    }
}

/// Raw bytes that cross to Lua as a Lua string (network messages).
public class LuaStringBuffer
{
    public byte[] buffer;

    public LuaStringBuffer(byte[] buffer)
    {
        this.buffer = buffer;
    }
}
