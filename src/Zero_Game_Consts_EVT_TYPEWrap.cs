/*
 * Makes the EVT_TYPE enum readable from Lua as Zero.Game.Consts.EVT_TYPE. A static table of
 * name-to-callback pairs is handed to LuaScriptMgr.RegisterLib once per Lua state. Each callback
 * pushes a single fixed enum value, and IntToEnum converts a number back. Nothing changes after
 * the table is built; the getters read only enum constants.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_EVT_TYPEWrap
{
    public Zero_Game_Consts_EVT_TYPEWrap()
    {
    }

    /// <summary>
    /// Eleven named members plus IntToEnum; the key strings must match what Lua scripts index, so
    /// renaming a key here breaks scripts that use the old one.
    /// </summary>
    private static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("动作", Get动作),
        new LuaMethod("特效", Get特效),
        new LuaMethod("位移", Get位移),
        new LuaMethod("伤害", Get伤害),
        new LuaMethod("状态", Get状态),
        new LuaMethod("预警", Get预警),
        new LuaMethod("音效", Get音效),
        new LuaMethod("震屏", Get震屏),
        new LuaMethod("目标", Get目标),
        new LuaMethod("镜头", Get镜头),
        new LuaMethod("召唤", Get召唤),
        new LuaMethod("IntToEnum", IntToEnum),
    };

    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.EVT_TYPE", typeof(global::Zero.Game.Consts.EVT_TYPE), enums);
    }

    /// <summary>
    /// The attribute lets this static method be handed to native Lua as a callback under
    /// ahead-of-time compilation such as on iOS, which is why every getter here is static.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get动作(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.动作);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get特效(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.特效);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get位移(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.位移);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get伤害(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.伤害);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get状态(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.状态);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get预警(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.预警);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get音效(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.音效);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get震屏(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.震屏);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get目标(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.目标);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get镜头(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.镜头);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get召唤(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.EVT_TYPE.召唤);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // A fractional or negative number is truncated toward zero before the cast, so -1.5 gives
        // -1; nothing ties the result to one of the eleven named members.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        global::Zero.Game.Consts.EVT_TYPE o = (global::Zero.Game.Consts.EVT_TYPE)arg0;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
