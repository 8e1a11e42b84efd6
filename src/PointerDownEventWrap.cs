using System;
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;

/// <summary>
/// Lua binding for PointerDownEvent, a MonoBehaviour that scripts add to an object and hand a callback to run
/// when the pointer goes down on it.
/// </summary>
public class PointerDownEventWrap
{
    private static Type classType = typeof(PointerDownEvent);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("OnPointerDown", OnPointerDown),
            new LuaMethod("New", _CreatePointerDownEvent),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };
        LuaField[] fields = new LuaField[]
        {
            new LuaField("OnPointerDownCallback", get_OnPointerDownCallback, set_OnPointerDownCallback),
        };
        LuaScriptMgr.RegisterLib(L, "PointerDownEvent", typeof(PointerDownEvent), methods, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// The object in slot 1 for the field accessors; luaL_error does not return, so callers only
    /// go on with a non-null target.
    /// </summary>
    private static PointerDownEvent GetTarget(IntPtr L, string memberName)
    {
        PointerDownEvent target = (PointerDownEvent)LuaScriptMgr.GetLuaObject(L, 1);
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

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreatePointerDownEvent(IntPtr L)
    {
        LuaDLL.luaL_error(L, "PointerDownEvent class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_OnPointerDownCallback(IntPtr L)
    {
        PointerDownEvent target = GetTarget(L, "OnPointerDownCallback");
        LuaScriptMgr.Push(L, target.OnPointerDownCallback);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_OnPointerDownCallback(IntPtr L)
    {
        PointerDownEvent target = GetTarget(L, "OnPointerDownCallback");
        // A Lua function is wrapped in an Action that calls it with no arguments; any other value
        // must already be an Action (or nil, which clears the callback).
        if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
        {
            target.OnPointerDownCallback = (Action)LuaScriptMgr.GetNetObject(L, 3, typeof(Action));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            target.OnPointerDownCallback = () =>
            {
                func.Call();
            };
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerDown(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PointerDownEvent self = (PointerDownEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PointerDownEvent");
        PointerEventData eventdata = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        self.OnPointerDown(eventdata);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        LuaScriptMgr.Push(L, left == right);
        return 1;
    }
}
