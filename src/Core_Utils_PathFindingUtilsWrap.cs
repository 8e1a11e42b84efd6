/*
 * Exposes the static members of PathFindingUtils to Lua scripts through LuaScriptMgr. Register
 * builds a table of method bindings and a table of field getter/setter pairs, then passes both to
 * RegisterLib under the name "Core.Utils.PathFindingUtils". Each method binding reads its
 * arguments from the Lua stack by position, calls the matching static member, pushes the result
 * and returns how many values it pushed. The wrapper keeps no state of its own: the four field
 * bindings read and write PathFindingUtils' static members directly, so a value set from Lua is
 * seen by C# code and the other way round. Register has to run on a Lua state before scripts can
 * use any of these names.
 */
using Core.Utils;
using Pathfinding;
using System;
using UnityEngine;
using LuaInterface;

public class Core_Utils_PathFindingUtilsWrap
{
    public Core_Utils_PathFindingUtilsWrap()
    {
    }

    /// <summary>
    /// Returned to Lua by GetClassType, so scripts can get the wrapped type without reaching it
    /// through reflection.
    /// </summary>
    private static System.Type classType = typeof(PathFindingUtils);

    public static void Register(System.IntPtr L)
    {
        // Each entry pairs the name Lua code calls with the callback that handles it; "New" and
        // "GetClassType" are extra entries that do not correspond to static methods of the wrapped
        // class.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("getOnGroundPos", new LuaCSFunction(getOnGroundPos)),
            new LuaMethod("isWalkable", new LuaCSFunction(isWalkable)),
            new LuaMethod("getNearestPos", new LuaCSFunction(getNearestPos)),
            new LuaMethod("getWalkablePos", new LuaCSFunction(getWalkablePos)),
            new LuaMethod("findAround", new LuaCSFunction(findAround)),
            new LuaMethod("findRangeAround", new LuaCSFunction(findRangeAround)),
            new LuaMethod("getLineWalkPos", new LuaCSFunction(getLineWalkPos)),
            new LuaMethod("findDest", new LuaCSFunction(findDest)),
            new LuaMethod("hasLineBlock", new LuaCSFunction(hasLineBlock)),
            new LuaMethod("getLineHitPos", new LuaCSFunction(getLineHitPos)),
            new LuaMethod("New", new LuaCSFunction(_CreateCore_Utils_PathFindingUtils)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};

        // Each field gets a getter and a setter callback, so every one of these four members can
        // be both read and assigned from Lua.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("groundLayerMask", new LuaCSFunction(get_groundLayerMask), new LuaCSFunction(set_groundLayerMask)),
            new LuaField("astarReady", new LuaCSFunction(get_astarReady), new LuaCSFunction(set_astarReady)),
            new LuaField("curGG", new LuaCSFunction(get_curGG), new LuaCSFunction(set_curGG)),
            new LuaField("blockSize", new LuaCSFunction(get_blockSize), new LuaCSFunction(set_blockSize)),
        };
        // The final typeof(object) argument is passed as the base type of the registered library.
        LuaScriptMgr.RegisterLib(L, "Core.Utils.PathFindingUtils", typeof(Core.Utils.PathFindingUtils), methods, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCore_Utils_PathFindingUtils(System.IntPtr L)
    {
        // lua_gettop gives the number of values on the stack, which here is the number of
        // arguments passed to New.
        int count = LuaDLL.lua_gettop(L);

        // Only the argument-free form is supported; for example New() returns one new instance,
        // while New(1) goes to the error branch.
        if (count == 0)
        {
            Core.Utils.PathFindingUtils obj = new Core.Utils.PathFindingUtils();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // luaL_error raises a Lua error, so the return statement after it is only there to
            // satisfy the compiler.
            LuaDLL.luaL_error(L, "invalid arguments to method: Core.Utils.PathFindingUtils.New");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        // One value is pushed, so the callback reports 1 result to Lua.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_groundLayerMask(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, Core.Utils.PathFindingUtils.groundLayerMask);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_astarReady(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, Core.Utils.PathFindingUtils.astarReady);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_curGG(System.IntPtr L)
    {
        // PushObject is used here instead of Push because curGG holds a GridGraph reference rather
        // than a number or bool.
        LuaScriptMgr.PushObject(L, Core.Utils.PathFindingUtils.curGG);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_blockSize(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, Core.Utils.PathFindingUtils.blockSize);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_groundLayerMask(System.IntPtr L)
    {
        // The value being assigned is read from stack position 3, after the two slots the field
        // assignment places before it; the int cast truncates, so assigning 5.9 stores 5.
        Core.Utils.PathFindingUtils.groundLayerMask = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_astarReady(System.IntPtr L)
    {
        // Setters push nothing, so each one returns 0 results.
        Core.Utils.PathFindingUtils.astarReady = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_curGG(System.IntPtr L)
    {
        // GetNetObject is asked for a GridGraph, and the result is cast to that type before being
        // stored in the shared static field.
        Core.Utils.PathFindingUtils.curGG = (GridGraph)LuaScriptMgr.GetNetObject(L, 3, typeof(GridGraph));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_blockSize(System.IntPtr L)
    {
        // Lua numbers arrive as double and are narrowed to float here, so precision beyond float
        // range is lost.
        Core.Utils.PathFindingUtils.blockSize = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getOnGroundPos(System.IntPtr L)
    {
        // CheckArgsCount requires exactly one argument; calls with more or fewer arguments do not
        // reach the PathFindingUtils call.
        LuaScriptMgr.CheckArgsCount(L, 1);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        UnityEngine.Vector3 o = Core.Utils.PathFindingUtils.getOnGroundPos(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int isWalkable(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        bool o = Core.Utils.PathFindingUtils.isWalkable(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getNearestPos(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        UnityEngine.Vector3 o = Core.Utils.PathFindingUtils.getNearestPos(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getWalkablePos(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        UnityEngine.Vector3 o = Core.Utils.PathFindingUtils.getWalkablePos(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int findAround(System.IntPtr L)
    {
        // The arguments are read by fixed stack position: position 1 is a Vector3 and position 2
        // is a number narrowed to float.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
        UnityEngine.Vector3 o = Core.Utils.PathFindingUtils.findAround(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int findRangeAround(System.IntPtr L)
    {
        // Two Vector3 arguments come first, followed by a number at position 3; the argument order
        // in Lua must match this.
        LuaScriptMgr.CheckArgsCount(L, 3);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
        float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
        UnityEngine.Vector3 o = Core.Utils.PathFindingUtils.findRangeAround(arg0, arg1, arg2);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getLineWalkPos(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
        UnityEngine.Vector3 o = Core.Utils.PathFindingUtils.getLineWalkPos(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int findDest(System.IntPtr L)
    {
        // findDest takes four arguments in this order: two Vector3 values, then two numbers, each
        // narrowed to float.
        LuaScriptMgr.CheckArgsCount(L, 4);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
        float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
        float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
        UnityEngine.Vector3 o = Core.Utils.PathFindingUtils.findDest(arg0, arg1, arg2, arg3);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int hasLineBlock(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
        // The bool result goes back to Lua as a boolean, so it can be tested directly in a Lua if
        // statement.
        bool o = Core.Utils.PathFindingUtils.hasLineBlock(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getLineHitPos(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
        // As with the other Vector3-returning bindings, the result is pushed as a Vector3 and the
        // callback reports a single return value.
        UnityEngine.Vector3 o = Core.Utils.PathFindingUtils.getLineHitPos(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
