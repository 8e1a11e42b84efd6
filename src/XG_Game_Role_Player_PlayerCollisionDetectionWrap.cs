/*
 * Makes the `PlayerCollisionDetection` component's `player`, `myCR` and `checkRate` fields
 * readable and writable from Lua. It registers them together with class-type lookup and equality
 * under the component's dotted name. No component methods are exposed.
 */
using System;
using LuaInterface;
using UnityEngine;
using MELRAVO.Game.Base;
using MELRAVO.Game.Role.Player;

public class XG_Game_Role_Player_PlayerCollisionDetectionWrap
{
    private static Type classType = typeof(PlayerCollisionDetection);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateXG_Game_Role_Player_PlayerCollisionDetection),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("player", get_player, set_player),
            new LuaField("myCR", get_myCR, set_myCR),
            new LuaField("checkRate", get_checkRate, set_checkRate),
        };

        // The method table holds only `New`, `GetClassType` and `__eq`. `MonoBehaviour` is given
        // as the base type.
        LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Role.Player.PlayerCollisionDetection", typeof(PlayerCollisionDetection), methods, fields, typeof(MonoBehaviour));
    }

    private static PlayerCollisionDetection GetTarget(IntPtr L, string memberName)
    {
        // Reads the receiver from slot 1 and errors when it is absent. A table receiver reports an
        // unknown member; anything else reports indexing nil.
        PlayerCollisionDetection target = (PlayerCollisionDetection)LuaScriptMgr.GetLuaObject(L, 1);

        if (target == null)
        {
            if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }

        return target;
    }

    /// <summary>
    /// Raising an error here keeps Lua from creating the component with `New`.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateXG_Game_Role_Player_PlayerCollisionDetection(IntPtr L)
    {
        LuaDLL.luaL_error(L, "MELRAVO.Game.Role.Player.PlayerCollisionDetection class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_player(IntPtr L)
    {
        PlayerCollisionDetection target = GetTarget(L, "player");
        // The cast selects the Unity-object `Push` overload.
        LuaScriptMgr.Push(L, (UnityEngine.Object)target.player);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_myCR(IntPtr L)
    {
        PlayerCollisionDetection target = GetTarget(L, "myCR");
        LuaScriptMgr.Push(L, (UnityEngine.Object)target.myCR);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_checkRate(IntPtr L)
    {
        PlayerCollisionDetection target = GetTarget(L, "checkRate");
        LuaScriptMgr.Push(L, target.checkRate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_player(IntPtr L)
    {
        PlayerCollisionDetection target = GetTarget(L, "player");
        // The value from slot 3 is fetched as a Unity object of the `Player` type and cast to it.
        target.player = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObject(L, 3, typeof(MELRAVO.Game.Role.Player.Player));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_myCR(IntPtr L)
    {
        PlayerCollisionDetection target = GetTarget(L, "myCR");
        target.myCR = (CollisionRange)LuaScriptMgr.GetUnityObject(L, 3, typeof(CollisionRange));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_checkRate(IntPtr L)
    {
        PlayerCollisionDetection target = GetTarget(L, "checkRate");
        // The double from Lua is cast to int, which truncates toward zero: 2.9 becomes 2 and -2.9
        // becomes -2.
        target.checkRate = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Both operands go through `as UnityEngine.Object`, so non-Unity values become null before
        // Unity's `==` compares them.
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool isEqual = left == right;
        LuaScriptMgr.Push(L, isEqual);
        return 1;
    }
}
