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
