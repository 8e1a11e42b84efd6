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

    /// Clear first: Register adds each delegate type once, and a state can be opened again.
    static partial void RegisterDelegates(IntPtr L)
    {
        DelegateFactory.Clear();
        DelegateFactory.Register(L);
    }

    /// LuaBinder remembers bound keys for the whole process; each state binds its own.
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
