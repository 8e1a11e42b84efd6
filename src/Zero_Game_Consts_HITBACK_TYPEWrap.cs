/*
 * Registers the HITBACK_TYPE enum as the Lua table Zero.Game.Consts.HITBACK_TYPE. Four named
 * getters each push one constant, and IntToEnum handles numeric conversion.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_HITBACK_TYPEWrap
{
    public Zero_Game_Consts_HITBACK_TYPEWrap()
    {
    }

    /// <summary>
    /// Four keys, each paired with the getter of the same name; IntToEnum is the fifth entry and,
    /// unlike the others, takes an argument.
    /// </summary>
    private static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("中心击退", Get中心击退),
        new LuaMethod("当前朝向击退", Get当前朝向击退),
        new LuaMethod("中心牵引", Get中心牵引),
        new LuaMethod("当前朝向牵引", Get当前朝向牵引),
        new LuaMethod("IntToEnum", IntToEnum),
    };

    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.HITBACK_TYPE", typeof(global::Zero.Game.Consts.HITBACK_TYPE), enums);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get中心击退(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.HITBACK_TYPE.中心击退);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get当前朝向击退(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.HITBACK_TYPE.当前朝向击退);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get中心牵引(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.HITBACK_TYPE.中心牵引);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get当前朝向牵引(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.HITBACK_TYPE.当前朝向牵引);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // Truncates the first argument toward zero, so 1.6 yields 1; the cast does not reject
        // numbers outside the four named members.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        global::Zero.Game.Consts.HITBACK_TYPE o = (global::Zero.Game.Consts.HITBACK_TYPE)arg0;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
