using System;
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;

/// <summary>
/// Lua binding for PointerExitEvent, a MonoBehaviour that scripts add to an object and hand a callback to run
/// when the pointer leaves it.
/// </summary>
public class PointerExitEventWrap
{
    private static Type classType = typeof(PointerExitEvent);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("OnPointerExit", OnPointerExit),
            new LuaMethod("New", _CreatePointerExitEvent),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };
        LuaField[] fields = new LuaField[]
        {
            new LuaField("OnPointerExitCallback", get_OnPointerExitCallback, set_OnPointerExitCallback),
        };
        LuaScriptMgr.RegisterLib(L, "PointerExitEvent", typeof(PointerExitEvent), methods, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// The object in slot 1 for the field accessors; luaL_error does not return, so callers only
    /// go on with a non-null target.
    /// </summary>
    private static PointerExitEvent GetTarget(IntPtr L, string memberName)
    {
        PointerExitEvent target = (PointerExitEvent)LuaScriptMgr.GetLuaObject(L, 1);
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
    private static int _CreatePointerExitEvent(IntPtr L)
    {
        LuaDLL.luaL_error(L, "PointerExitEvent class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_OnPointerExitCallback(IntPtr L)
    {
        PointerExitEvent target = GetTarget(L, "OnPointerExitCallback");
        LuaScriptMgr.Push(L, target.OnPointerExitCallback);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_OnPointerExitCallback(IntPtr L)
    {
        PointerExitEvent target = GetTarget(L, "OnPointerExitCallback");
        // A Lua function is wrapped in an Action that calls it with no arguments; any other value
        // must already be an Action (or nil, which clears the callback).
        if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
        {
            target.OnPointerExitCallback = (Action)LuaScriptMgr.GetNetObject(L, 3, typeof(Action));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            target.OnPointerExitCallback = () =>
            {
                func.Call();
            };
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerExit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PointerExitEvent self = (PointerExitEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PointerExitEvent");
        PointerEventData eventdata = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        self.OnPointerExit(eventdata);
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
