/*
 * Binds the CCMotion component to Lua through a method table, which holds the motion commands,
 * type lookup and an equality metamethod, and a field table of getter and setter pairs for its
 * tuning values, targets, flags and stop callback. Field accessors find the instance through
 * GetTarget, which raises a Lua error when none is found. Most methods check their argument count
 * and fetch the instance with GetUnityObjectSelf before forwarding to the component. A Lua
 * function assigned to OnStop is wrapped in a C# delegate that calls back into Lua, and New always
 * raises an error.
 */
using System;
using LuaInterface;
using UnityEngine;
using MELRAVO.Game.Base;
using MELRAVO.Game.Role;

/// <summary>
/// Lua binding for CCMotion, the CharacterController mover. Registered under its MELRAVO name like
/// the other XG_Game_* wrappers.
/// </summary>
public class XG_Game_Role_CCMotionWrap
{
    /// <summary>
    /// Cached once and handed out by GetClassType.
    /// </summary>
    private static Type classType = typeof(CCMotion);

    public static void Register(IntPtr L)
    {
        // Each name is what Lua sees; "__eq" is the equality metamethod, so a == b between two
        // movers in Lua runs Lua_Eq.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("SetRangeObj", SetRangeObj),
            new LuaMethod("ManualUpdate", ManualUpdate),
            new LuaMethod("Move", Move),
            new LuaMethod("Brake", Brake),
            new LuaMethod("IsBraking", IsBraking),
            new LuaMethod("Stop", Stop),
            new LuaMethod("ChangeDir", ChangeDir),
            new LuaMethod("Reset", Reset),
            new LuaMethod("New", _CreateXG_Game_Role_CCMotion),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };
        // Reading obj.moveSpeed in Lua runs the first function of the pair, and assigning
        // obj.moveSpeed = 5 runs the second.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("moveSpeed", get_moveSpeed, set_moveSpeed),
            new LuaField("gravity", get_gravity, set_gravity),
            new LuaField("inertialTime", get_inertialTime, set_inertialTime),
            new LuaField("rotMoveRatio", get_rotMoveRatio, set_rotMoveRatio),
            new LuaField("forwardRotSpeed", get_forwardRotSpeed, set_forwardRotSpeed),
            new LuaField("rotateTarget", get_rotateTarget, set_rotateTarget),
            new LuaField("forwardTarget", get_forwardTarget, set_forwardTarget),
            new LuaField("moveOnlyGrounded", get_moveOnlyGrounded, set_moveOnlyGrounded),
            new LuaField("enabledForManualUpdate", get_enabledForManualUpdate, set_enabledForManualUpdate),
            new LuaField("OnStop", get_OnStop, set_OnStop),
        };
        // The string is the name scripts use to reach this class, and MonoBehaviour is registered
        // as its base type.
        LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Role.CCMotion", typeof(CCMotion), methods, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// The object in slot 1 for the field accessors; luaL_error does not return, so callers only
    /// go on with a non-null target.
    /// </summary>
    private static CCMotion GetTarget(IntPtr L, string memberName)
    {
        // The result is null when slot 1 does not hold a live CCMotion.
        CCMotion target = (CCMotion)LuaScriptMgr.GetLuaObject(L, 1);
        if (target == null)
        {
            // A table in slot 1 means a Lua-side object was indexed with a name it lacks; anything
            // else is reported as indexing nil.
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

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateXG_Game_Role_CCMotion(IntPtr L)
    {
        // The error is raised whatever arguments are given, so scripts cannot create a CCMotion
        // through New.
        LuaDLL.luaL_error(L, "MELRAVO.Game.Role.CCMotion class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_moveSpeed(IntPtr L)
    {
        CCMotion target = GetTarget(L, "moveSpeed");
        // The float is pushed to Lua as a number.
        LuaScriptMgr.Push(L, target.moveSpeed);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_gravity(IntPtr L)
    {
        CCMotion target = GetTarget(L, "gravity");
        LuaScriptMgr.Push(L, target.gravity);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_inertialTime(IntPtr L)
    {
        CCMotion target = GetTarget(L, "inertialTime");
        LuaScriptMgr.Push(L, target.inertialTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_rotMoveRatio(IntPtr L)
    {
        CCMotion target = GetTarget(L, "rotMoveRatio");
        LuaScriptMgr.Push(L, target.rotMoveRatio);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_forwardRotSpeed(IntPtr L)
    {
        CCMotion target = GetTarget(L, "forwardRotSpeed");
        LuaScriptMgr.Push(L, target.forwardRotSpeed);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_rotateTarget(IntPtr L)
    {
        CCMotion target = GetTarget(L, "rotateTarget");
        // The cast fixes which Push overload the compiler chooses for the Transform.
        LuaScriptMgr.Push(L, (UnityEngine.Object)target.rotateTarget);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_forwardTarget(IntPtr L)
    {
        CCMotion target = GetTarget(L, "forwardTarget");
        // The same cast as for rotateTarget sets the overload used to push this Transform.
        LuaScriptMgr.Push(L, (UnityEngine.Object)target.forwardTarget);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_moveOnlyGrounded(IntPtr L)
    {
        CCMotion target = GetTarget(L, "moveOnlyGrounded");
        LuaScriptMgr.Push(L, target.moveOnlyGrounded);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_enabledForManualUpdate(IntPtr L)
    {
        CCMotion target = GetTarget(L, "enabledForManualUpdate");
        LuaScriptMgr.Push(L, target.enabledForManualUpdate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_OnStop(IntPtr L)
    {
        CCMotion target = GetTarget(L, "OnStop");
        // The delegate is pushed as it is, whether it was set from C# or wrapped from a Lua
        // function.
        LuaScriptMgr.Push(L, target.OnStop);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_moveSpeed(IntPtr L)
    {
        CCMotion target = GetTarget(L, "moveSpeed");
        // Setters read slot 3 because an assignment passes the object, the key and then the value;
        // slot 2, the key, is not used here.
        target.moveSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_gravity(IntPtr L)
    {
        CCMotion target = GetTarget(L, "gravity");
        target.gravity = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_inertialTime(IntPtr L)
    {
        CCMotion target = GetTarget(L, "inertialTime");
        target.inertialTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_rotMoveRatio(IntPtr L)
    {
        CCMotion target = GetTarget(L, "rotMoveRatio");
        target.rotMoveRatio = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_forwardRotSpeed(IntPtr L)
    {
        CCMotion target = GetTarget(L, "forwardRotSpeed");
        target.forwardRotSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_rotateTarget(IntPtr L)
    {
        CCMotion target = GetTarget(L, "rotateTarget");
        // The value in slot 3 is fetched as a Transform before it is stored.
        target.rotateTarget = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_forwardTarget(IntPtr L)
    {
        CCMotion target = GetTarget(L, "forwardTarget");
        target.forwardTarget = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_moveOnlyGrounded(IntPtr L)
    {
        CCMotion target = GetTarget(L, "moveOnlyGrounded");
        // The Lua value in slot 3 is read as a boolean before it is stored.
        target.moveOnlyGrounded = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_enabledForManualUpdate(IntPtr L)
    {
        CCMotion target = GetTarget(L, "enabledForManualUpdate");
        target.enabledForManualUpdate = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_OnStop(IntPtr L)
    {
        // Looks up the instance the same way as every other accessor before the handler is
        // replaced.
        CCMotion target = GetTarget(L, "OnStop");
        // A Lua function is wrapped in a StopHandler that passes the stopped mover; any other
        // value must already be a StopHandler (or nil).
        if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
        {
            target.OnStop = (CCMotion.StopHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(CCMotion.StopHandler));
        }
        else
        {
            // The delegate below captures this reference, so each stop calls back into the same
            // Lua function.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            target.OnStop = delegate(CCMotion param0)
            {
                // BeginPCall returns the stack top that PCall and EndPCall use; the mover is
                // pushed as the single argument, and EndPCall restores the stack afterwards.
                int top = func.BeginPCall();
                LuaScriptMgr.Push(func.GetLuaState(), param0);
                func.PCall(top, 1);
                func.EndPCall(top);
            };
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetRangeObj(IntPtr L)
    {
        // Two slots are needed because the colon call mover:SetRangeObj(r) passes the mover as
        // argument 1 and r as argument 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The class name is passed along with slot 1 when the instance is fetched.
        CCMotion self = (CCMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.CCMotion");
        ICircleRange rangeObj = (ICircleRange)LuaScriptMgr.GetNetObject(L, 2, typeof(ICircleRange));
        self.SetRangeObj(rangeObj);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ManualUpdate(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        CCMotion self = (CCMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.CCMotion");
        // The Lua number is narrowed to float before it reaches the component.
        float deltaTime = (float)LuaScriptMgr.GetNumber(L, 2);
        self.ManualUpdate(deltaTime);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Move(IntPtr L)
    {
        // The overload is chosen by argument count, self included: mover:Move(dir) gives 2,
        // mover:Move(dir, 0.5) gives 3, and any other count reaches the error below.
        int count = LuaDLL.lua_gettop(L);

        // Without a duration the move lasts until Stop or Brake.
        if (count == 2)
        {
            CCMotion self = (CCMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.CCMotion");
            // Slot 2 must hold a vector readable by GetVector3, in both overloads.
            Vector3 localDir = LuaScriptMgr.GetVector3(L, 2);
            self.Move(localDir);
            return 0;
        }
        else if (count == 3)
        {
            CCMotion self = (CCMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.CCMotion");
            Vector3 localDir = LuaScriptMgr.GetVector3(L, 2);
            float duration = (float)LuaScriptMgr.GetNumber(L, 3);
            self.Move(localDir, duration);
            return 0;
        }
        // The return after this call only satisfies the compiler.
        LuaDLL.luaL_error(L, "invalid arguments to method: MELRAVO.Game.Role.CCMotion.Move");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Brake(IntPtr L)
    {
        // Only self may be passed; any extra argument fails the count check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        CCMotion self = (CCMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.CCMotion");
        self.Brake();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Stop(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        CCMotion self = (CCMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.CCMotion");
        self.Stop();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Reset(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        CCMotion self = (CCMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.CCMotion");
        self.Reset();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsBraking(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        CCMotion self = (CCMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.CCMotion");
        bool o = self.IsBraking();
        // The boolean result is the single value returned to Lua.
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ChangeDir(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        CCMotion self = (CCMotion)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.CCMotion");
        // Like Move, the direction comes from slot 2 as a Vector3.
        Vector3 localDir = LuaScriptMgr.GetVector3(L, 2);
        self.ChangeDir(localDir);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast turns any operand that is not a Unity object into null instead of throwing.
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // This uses UnityEngine.Object's == operator, so a destroyed component compares equal to
        // null, and two references to one component give true.
        LuaScriptMgr.Push(L, left == right);
        return 1;
    }
}
