/*
 * Exposes the two-member HR_TYPE enum to Lua as Zero.Game.Consts.HR_TYPE, with one static getter
 * per member plus IntToEnum, all registered by Register in one RegisterLib call.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_HR_TYPEWrap
{
    public Zero_Game_Consts_HR_TYPEWrap()
    {
    }

    private static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("完全硬直", Get完全硬直),
        new LuaMethod("可移动硬直", Get可移动硬直),
        new LuaMethod("IntToEnum", IntToEnum),
    };

    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.HR_TYPE", typeof(global::Zero.Game.Consts.HR_TYPE), enums);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get完全硬直(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.HR_TYPE.完全硬直);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get可移动硬直(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.HR_TYPE.可移动硬直);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // The number is cut toward zero before the cast, so 0.9 becomes 0, and any int, named or
        // not, becomes an HR_TYPE.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        global::Zero.Game.Consts.HR_TYPE o = (global::Zero.Game.Consts.HR_TYPE)arg0;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
