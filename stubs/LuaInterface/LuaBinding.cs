// Part of the stand-in for uLua's LuaScriptMgr: where it calls the game's script list, delegate factory and wrapper binder.
using System;
using LuaInterface;
using Zero.ZeroEngine.Game;

public partial class LuaScriptMgr
{
    /// require "X" reads Zero/Lua/X from the Lua list bundle.
    static partial void LoadScript(string name, ref byte[] code)
    {
        code = LuaFileManager.Instance.getLuaBytes(GamePaths.LuaListPrePath + name);
    }
}

public partial class LuaScriptMgr
{
    /// A new state starts with the delegate factory registered (cleared first: Register adds each type once).
    static partial void RegisterDelegates(IntPtr L)
    {
        DelegateFactory.Clear();
        DelegateFactory.Register(L);
    }

    /// import(key): LuaBinder's wrapper for the key. LuaBinder remembers keys for the whole process,
    /// and states (the game's, testLuaBitop's) come and go: each state binds its own.
    static partial void BindWrap(IntPtr L, string key)
    {
        LuaBinder.wrapList.Remove(key);
        LuaBinder.Bind(L, key);
    }

    static partial void CreateDelegate(Type t, LuaFunction func, ref Delegate d)
    {
        d = DelegateFactory.CreateDelegate(t, func);
    }
}
