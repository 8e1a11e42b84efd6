/*
 * Exposes a Unity `FollowMove` component to Lua scripts through the LuaInterface binding layer.
 * `Register` builds a table of callable methods and a table of field getter/setter pairs, then
 * hands both to `LuaScriptMgr.RegisterLib` under the dotted class name. Field accessors locate
 * their component through `GetTarget` and reject missing or non-component receivers with a Lua
 * error. Method wrappers check the argument count, read `self` and any arguments off the Lua
 * stack, and forward to the component. Each callback returns how many values it pushed back to
 * Lua.
 */
using System;
using LuaInterface;
using UnityEngine;
using MELRAVO.Game.Base;
using MELRAVO.Game.Role;

public class XG_Game_Role_FollowMoveWrap
{
    /// <summary>
    /// Cached `Type` that `GetClassType` pushes back to Lua.
    /// </summary>
    private static Type classType = typeof(FollowMove);

    public static void Register(IntPtr L)
    {
        // Lua-visible method names mapped to their callbacks; `__eq` is installed as the equality
        // metamethod, so Lua `==` on two wrapped objects runs `Lua_Eq`.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("SetRangeObj", SetRangeObj),
            new LuaMethod("SetTargetPos", SetTargetPos),
            new LuaMethod("SetVelocity", SetVelocity),
            new LuaMethod("Stop", Stop),
            new LuaMethod("ManualUpdate", ManualUpdate),
            new LuaMethod("New", _CreateXG_Game_Role_FollowMove),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each Lua field name is paired with a getter and a setter, so every one of these fields
        // is both readable and writable from Lua.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("arrowTarget", get_arrowTarget, set_arrowTarget),
            new LuaField("arrowSpeed", get_arrowSpeed, set_arrowSpeed),
            new LuaField("dirTarget", get_dirTarget, set_dirTarget),
            new LuaField("rotateTarget", get_rotateTarget, set_rotateTarget),
            new LuaField("rotMoveRatio", get_rotMoveRatio, set_rotMoveRatio),
        };

        // `MonoBehaviour` is passed as the base type alongside the method and field tables.
        LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Role.FollowMove", typeof(FollowMove), methods, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// Resolves the component at stack slot 1 for field access. When that slot holds no component,
    /// a Lua table gets an unknown-member error and any other value gets a nil-index error.
    /// </summary>
    private static FollowMove GetTarget(IntPtr L, string memberName)
    {
        FollowMove target = (FollowMove)LuaScriptMgr.GetLuaObject(L, 1);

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
    /// Always raises a Lua error, so scripts cannot construct this component through `New`.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateXG_Game_Role_FollowMove(IntPtr L)
    {
        LuaDLL.luaL_error(L, "MELRAVO.Game.Role.FollowMove class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_arrowTarget(IntPtr L)
    {
        FollowMove target = GetTarget(L, "arrowTarget");
        // Casting to `UnityEngine.Object` makes C# pick the Unity-object `Push` overload for the
        // `Transform`.
        LuaScriptMgr.Push(L, (UnityEngine.Object)target.arrowTarget);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_arrowSpeed(IntPtr L)
    {
        FollowMove target = GetTarget(L, "arrowSpeed");
        // The float is pushed as a Lua number.
        LuaScriptMgr.Push(L, target.arrowSpeed);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_dirTarget(IntPtr L)
    {
        FollowMove target = GetTarget(L, "dirTarget");
        LuaScriptMgr.Push(L, (UnityEngine.Object)target.dirTarget);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_rotateTarget(IntPtr L)
    {
        FollowMove target = GetTarget(L, "rotateTarget");
        LuaScriptMgr.Push(L, (UnityEngine.Object)target.rotateTarget);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_rotMoveRatio(IntPtr L)
    {
        FollowMove target = GetTarget(L, "rotMoveRatio");
        LuaScriptMgr.Push(L, target.rotMoveRatio);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_arrowTarget(IntPtr L)
    {
        FollowMove target = GetTarget(L, "arrowTarget");
        // Setters read the assigned value from slot 3, because the field-assignment call leaves
        // receiver, key and value in slots 1 to 3.
        target.arrowTarget = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_arrowSpeed(IntPtr L)
    {
        FollowMove target = GetTarget(L, "arrowSpeed");
        // Lua numbers arrive as doubles and are narrowed to float here.
        target.arrowSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_dirTarget(IntPtr L)
    {
        FollowMove target = GetTarget(L, "dirTarget");
        target.dirTarget = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_rotateTarget(IntPtr L)
    {
        FollowMove target = GetTarget(L, "rotateTarget");
        target.rotateTarget = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_rotMoveRatio(IntPtr L)
    {
        FollowMove target = GetTarget(L, "rotMoveRatio");
        target.rotMoveRatio = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetRangeObj(IntPtr L)
    {
        // The count of 2 includes `self`, so Lua calls it as `obj:SetRangeObj(range)`.
        LuaScriptMgr.CheckArgsCount(L, 2);
        FollowMove self = (FollowMove)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.FollowMove");
        ICircleRange circleRange = (ICircleRange)LuaScriptMgr.GetNetObject(L, 2, typeof(ICircleRange));
        self.SetRangeObj(circleRange);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetTargetPos(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FollowMove self = (FollowMove)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.FollowMove");
        // The Lua value at slot 2 is converted to a `Vector3` before being forwarded.
        Vector3 targetPos = LuaScriptMgr.GetVector3(L, 2);
        self.SetTargetPos(targetPos);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetVelocity(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FollowMove self = (FollowMove)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.FollowMove");
        Vector3 velocity = LuaScriptMgr.GetVector3(L, 2);
        self.SetVelocity(velocity);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Stop(IntPtr L)
    {
        // `Stop` takes only `self`, so any extra argument fails this check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        FollowMove self = (FollowMove)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.FollowMove");
        self.Stop();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ManualUpdate(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FollowMove self = (FollowMove)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.FollowMove");
        // The time offset is read as a double and narrowed to float before `ManualUpdate` runs.
        float moveTimeOffset = (float)LuaScriptMgr.GetNumber(L, 2);
        self.ManualUpdate(moveTimeOffset);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // A value that is not a Unity object becomes null through `as`. Unity's `==` then treats
        // null and destroyed objects as equal, so two such values yield true.
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool isEqual = left == right;
        LuaScriptMgr.Push(L, isEqual);
        return 1;
    }
}
