/*
 * Exposes the PlayerMotion component to Lua scripts. Register passes a table of method callbacks
 * and a table of field accessors to LuaScriptMgr.RegisterLib under the type's full name, with
 * MonoBehaviour as the base type. Each callback reads its arguments from fixed Lua stack slots,
 * calls the component, pushes any result, and returns how many values it pushed. Field accessors
 * resolve the instance through GetMember, and setters take the new value from slot 3. Method
 * wrappers first check for an exact argument count, then resolve the instance with
 * GetUnityObjectSelf.
 */
using System;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;

public class XG_Game_Role_Player_PlayerMotionWrap
{
    /// <summary>
    /// Cached Type that GetClassType hands to Lua, so scripts can get the C# type without a lookup
    /// on every call.
    /// </summary>
    static Type classType = typeof(MELRAVO.Game.Role.Player.PlayerMotion);

    public static void Register(IntPtr L)
    {
        // Maps each Lua-visible name to its callback. "__eq" is installed as the equality
        // metamethod, and "New" maps to a function that only reports an error.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("SetRangeObj", SetRangeObj),
            new LuaMethod("ManualUpdate", ManualUpdate),
            new LuaMethod("Move", Move),
            new LuaMethod("SetSpeedCoef", SetSpeedCoef),
            new LuaMethod("Brake", Brake),
            new LuaMethod("IsBraking", IsBraking),
            new LuaMethod("Stop", Stop),
            new LuaMethod("IsStoped", IsStoped),
            new LuaMethod("New", _CreateXG_Game_Role_Player_PlayerMotion),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Getter/setter pairs for field access from Lua. curSpeed, speedCoef and targetDir have a
        // null setter, so scripts can read them but not assign them.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("baseSpeed", get_baseSpeed, set_baseSpeed),
            new LuaField("gravity", get_gravity, set_gravity),
            new LuaField("inertialTime", get_inertialTime, set_inertialTime),
            new LuaField("arrowTarget", get_arrowTarget, set_arrowTarget),
            new LuaField("arrowSpeed", get_arrowSpeed, set_arrowSpeed),
            new LuaField("dirTarget", get_dirTarget, set_dirTarget),
            new LuaField("rotateTarget", get_rotateTarget, set_rotateTarget),
            new LuaField("rotMoveRatio", get_rotMoveRatio, set_rotMoveRatio),
            new LuaField("enabledForManualUpdate", get_enabledForManualUpdate, set_enabledForManualUpdate),
            new LuaField("curSpeed", get_curSpeed, null),
            new LuaField("speedCoef", get_speedCoef, null),
            new LuaField("targetDir", get_targetDir, null),
        };

        // Registering with typeof(MonoBehaviour) as the parent lets members this table does not
        // list be looked up on the base type.
        LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Role.Player.PlayerMotion", typeof(MELRAVO.Game.Role.Player.PlayerMotion), regs, fields, typeof(MonoBehaviour));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateXG_Game_Role_Player_PlayerMotion(IntPtr L)
    {
        // PlayerMotion has no constructor that Lua can call, so a script calling New gets this
        // error instead of an instance.
        LuaDLL.luaL_error(L, "MELRAVO.Game.Role.Player.PlayerMotion class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes one value and returns 1, the number of results Lua receives.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Shared resolver for every field getter and setter: it takes the object in stack slot 1 and
    /// reports a Lua error that names the member when that object is missing.
    /// </summary>
    static MELRAVO.Game.Role.Player.PlayerMotion GetMember(IntPtr L, string memberName)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // This is a direct cast, not "as", so a non-null object of another type raises
        // InvalidCastException here rather than a Lua error.
        MELRAVO.Game.Role.Player.PlayerMotion obj = (MELRAVO.Game.Role.Player.PlayerMotion)o;

        // The error text depends on what sat in slot 1. A table means the member was looked up on
        // a Lua table. Anything else is treated as a nil receiver: for example, reading baseSpeed
        // on nil gives "attempt to index baseSpeed on a nil value".
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }

        return obj;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_baseSpeed(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "baseSpeed");
        // Pushes the float field as a Lua number; returning 1 makes it the single result of the
        // field read.
        LuaScriptMgr.Push(L, obj.baseSpeed);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_gravity(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "gravity");
        LuaScriptMgr.Push(L, obj.gravity);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_inertialTime(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "inertialTime");
        LuaScriptMgr.Push(L, obj.inertialTime);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_arrowTarget(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "arrowTarget");
        // The cast to UnityEngine.Object picks the Push overload for Unity objects, so the
        // Transform reaches Lua as a Unity object reference.
        LuaScriptMgr.Push(L, (Object)obj.arrowTarget);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_arrowSpeed(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "arrowSpeed");
        LuaScriptMgr.Push(L, obj.arrowSpeed);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_dirTarget(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "dirTarget");
        // Pushed through the same Unity object overload as arrowTarget.
        LuaScriptMgr.Push(L, (Object)obj.dirTarget);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_rotateTarget(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "rotateTarget");
        LuaScriptMgr.Push(L, (Object)obj.rotateTarget);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_rotMoveRatio(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "rotMoveRatio");
        LuaScriptMgr.Push(L, obj.rotMoveRatio);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_enabledForManualUpdate(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "enabledForManualUpdate");
        // Pushed as a Lua boolean.
        LuaScriptMgr.Push(L, obj.enabledForManualUpdate);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_curSpeed(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "curSpeed");
        // Read-only from Lua: curSpeed has no setter in the fields table.
        LuaScriptMgr.Push(L, obj.curSpeed);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_speedCoef(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "speedCoef");
        LuaScriptMgr.Push(L, obj.speedCoef);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_targetDir(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "targetDir");
        // targetDir is pushed through whichever Push overload matches its declared type; like
        // curSpeed it has no setter.
        LuaScriptMgr.Push(L, obj.targetDir);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_baseSpeed(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "baseSpeed");
        // Slot 3 holds the value because an assignment passes (object, key, value). For
        // motion.baseSpeed = 5, slot 1 is motion, slot 2 is "baseSpeed" and slot 3 is 5. The Lua
        // number, a double, is narrowed to float.
        obj.baseSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_gravity(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "gravity");
        obj.gravity = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_inertialTime(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "inertialTime");
        obj.inertialTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_arrowTarget(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "arrowTarget");
        // The value is fetched as a Unity object of type Transform before it is stored.
        obj.arrowTarget = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_arrowSpeed(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "arrowSpeed");
        obj.arrowSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_dirTarget(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "dirTarget");
        obj.dirTarget = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_rotateTarget(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "rotateTarget");
        // Same Transform lookup as arrowTarget and dirTarget.
        obj.rotateTarget = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_rotMoveRatio(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "rotMoveRatio");
        obj.rotMoveRatio = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_enabledForManualUpdate(IntPtr L)
    {
        MELRAVO.Game.Role.Player.PlayerMotion obj = GetMember(L, "enabledForManualUpdate");
        // Reads the assigned value as a boolean and stores it on the component.
        obj.enabledForManualUpdate = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetRangeObj(IntPtr L)
    {
        // Two arguments are expected: the instance and the range object. A colon call such as
        // motion:SetRangeObj(r) puts the instance in slot 1.
        LuaScriptMgr.CheckArgsCount(L, 2);
        MELRAVO.Game.Role.Player.PlayerMotion obj = (MELRAVO.Game.Role.Player.PlayerMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerMotion");
        // ICircleRange is an interface, not a Unity object type, so the argument is fetched with
        // the .NET object getter and cast to the interface.
        MELRAVO.Game.Base.ICircleRange rangeObj = (MELRAVO.Game.Base.ICircleRange)LuaScriptMgr.GetNetObject(L, 2, typeof(MELRAVO.Game.Base.ICircleRange));
        obj.SetRangeObj(rangeObj);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ManualUpdate(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        MELRAVO.Game.Role.Player.PlayerMotion obj = (MELRAVO.Game.Role.Player.PlayerMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerMotion");
        // Lua supplies the time step itself; the number is narrowed to float before it is passed
        // to ManualUpdate.
        float deltaTime = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.ManualUpdate(deltaTime);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Move(IntPtr L)
    {
        // Three arguments are expected: the instance, a Vector3 direction and a numeric speed
        // ratio, in that order.
        LuaScriptMgr.CheckArgsCount(L, 3);
        MELRAVO.Game.Role.Player.PlayerMotion obj = (MELRAVO.Game.Role.Player.PlayerMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerMotion");
        Vector3 moveDir = LuaScriptMgr.GetVector3(L, 2);
        float speedRatio = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.Move(moveDir, speedRatio);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetSpeedCoef(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        MELRAVO.Game.Role.Player.PlayerMotion obj = (MELRAVO.Game.Role.Player.PlayerMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerMotion");
        // The coefficient is narrowed to float and passed to SetSpeedCoef.
        float coef = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.SetSpeedCoef(coef);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Brake(IntPtr L)
    {
        // Only the instance is expected; any extra argument fails the count check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        MELRAVO.Game.Role.Player.PlayerMotion obj = (MELRAVO.Game.Role.Player.PlayerMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerMotion");
        obj.Brake();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IsBraking(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        MELRAVO.Game.Role.Player.PlayerMotion obj = (MELRAVO.Game.Role.Player.PlayerMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerMotion");
        // The bool result is pushed back, and returning 1 makes it the call's return value in Lua.
        bool result = obj.IsBraking();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Stop(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        MELRAVO.Game.Role.Player.PlayerMotion obj = (MELRAVO.Game.Role.Player.PlayerMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerMotion");
        obj.Stop();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IsStoped(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        MELRAVO.Game.Role.Player.PlayerMotion obj = (MELRAVO.Game.Role.Player.PlayerMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerMotion");
        // Same pattern as IsBraking: one bool is pushed and returned.
        bool result = obj.IsStoped();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // "as Object" yields null for any value that is not a UnityEngine.Object, so two such
        // values both become null and compare as equal.
        Object left = LuaScriptMgr.GetLuaObject(L, 1) as Object;
        Object right = LuaScriptMgr.GetLuaObject(L, 2) as Object;
        // This uses UnityEngine.Object's overloaded ==, under which a destroyed object also
        // compares equal to null.
        bool equal = left == right;
        LuaScriptMgr.Push(L, equal);
        return 1;
    }
}
