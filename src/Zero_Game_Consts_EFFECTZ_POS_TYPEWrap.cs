/*
 * Publishes the EFFECTZ_POS_TYPE enum to Lua under the table name
 * Zero.Game.Consts.EFFECTZ_POS_TYPE. Register passes the enums array to LuaScriptMgr.RegisterLib.
 * After that, Lua reading a member name calls the matching static getter, which pushes that enum
 * value, and IntToEnum goes the other way, from a Lua number to the enum. Register has to run on a
 * Lua state before scripts use these names.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_EFFECTZ_POS_TYPEWrap
{
    public Zero_Game_Consts_EFFECTZ_POS_TYPEWrap()
    {
    }

    /// <summary>
    /// Lua-side keys mapped to callbacks; an enum member without an entry here cannot be reached by
    /// name from Lua.
    /// </summary>
    private static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("施法者", Get施法者),
        new LuaMethod("目标", Get目标),
        new LuaMethod("默认", Get默认),
        new LuaMethod("施法者朝目标", Get施法者朝目标),
        new LuaMethod("目标朝施法者", Get目标朝施法者),
        new LuaMethod("跟随施法者", Get跟随施法者),
        new LuaMethod("目标静止", Get目标静止),
        new LuaMethod("IntToEnum", IntToEnum),
    };

    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.EFFECTZ_POS_TYPE", typeof(global::Zero.Game.Consts.EFFECTZ_POS_TYPE), enums);
    }

    /// <summary>
    /// Arguments are ignored; the return value 1 tells Lua that one result was pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get施法者(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EFFECTZ_POS_TYPE.施法者);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get目标(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EFFECTZ_POS_TYPE.目标);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get默认(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EFFECTZ_POS_TYPE.默认);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get施法者朝目标(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EFFECTZ_POS_TYPE.施法者朝目标);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get目标朝施法者(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EFFECTZ_POS_TYPE.目标朝施法者);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get跟随施法者(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EFFECTZ_POS_TYPE.跟随施法者);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get目标静止(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EFFECTZ_POS_TYPE.目标静止);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // Only the first argument is read; the cast truncates toward zero, so 3.8 becomes 3.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        global::Zero.Game.Consts.EFFECTZ_POS_TYPE o = (global::Zero.Game.Consts.EFFECTZ_POS_TYPE)arg0;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
