/*
 * Binds the FX_MOVE_TYPE enum into Lua as the table Zero.Game.Consts.FX_MOVE_TYPE. Register
 * supplies the static enums array to LuaScriptMgr.RegisterLib. Afterwards each named lookup from
 * Lua runs one getter, which pushes its constant and reports one result, while IntToEnum builds an
 * enum value from a number passed in.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_FX_MOVE_TYPEWrap
{
    public Zero_Game_Consts_FX_MOVE_TYPEWrap()
    {
    }

    /// <summary>
    /// Ten members and IntToEnum; the order in this array does not set any numeric value, since
    /// each getter pushes the constant from the enum declaration itself.
    /// </summary>
    private static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("原地", Get原地),
        new LuaMethod("跟踪", Get跟踪),
        new LuaMethod("直飞", Get直飞),
        new LuaMethod("回旋飞", Get回旋飞),
        new LuaMethod("砸地板", Get砸地板),
        new LuaMethod("弹道弯曲", Get弹道弯曲),
        new LuaMethod("抛物线", Get抛物线),
        new LuaMethod("抛物线时间", Get抛物线时间),
        new LuaMethod("跟踪零点", Get跟踪零点),
        new LuaMethod("回旋飞EX", Get回旋飞EX),
        new LuaMethod("IntToEnum", IntToEnum),
    };

    /// <summary>
    /// L is the native Lua state the table is created in; each state that needs these names needs
    /// its own Register call.
    /// </summary>
    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.FX_MOVE_TYPE", typeof(global::Zero.Game.Consts.FX_MOVE_TYPE), enums);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get原地(IntPtr L)
    {
        // Pushes the enum value itself rather than an integer, leaving its Lua representation to
        // LuaScriptMgr.Push.
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.原地);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get跟踪(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.跟踪);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get直飞(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.直飞);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get回旋飞(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.回旋飞);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get砸地板(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.砸地板);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get弹道弯曲(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.弹道弯曲);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get抛物线(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.抛物线);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get抛物线时间(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.抛物线时间);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get跟踪零点(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.跟踪零点);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get回旋飞EX(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.FX_MOVE_TYPE.回旋飞EX);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // Takes stack slot 1 as a double and casts to int, so 4.0 gives 4; an int outside the
        // declared members still becomes an FX_MOVE_TYPE carrying that number.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        global::Zero.Game.Consts.FX_MOVE_TYPE o = (global::Zero.Game.Consts.FX_MOVE_TYPE)arg0;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
