using System;
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;

/// <summary>
/// Lua binding for PointerEnterEvent, a MonoBehaviour that scripts add to an object and hand a callback to run
/// when the pointer enters it.
/// </summary>
public class PointerEnterEventWrap
{
    private static Type classType = typeof(PointerEnterEvent);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("OnPointerEnter", OnPointerEnter),
            new LuaMethod("New", _CreatePointerEnterEvent),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };
        LuaField[] fields = new LuaField[]
        {
            new LuaField("OnPointerEnterCallback", get_OnPointerEnterCallback, set_OnPointerEnterCallback),
        };
        LuaScriptMgr.RegisterLib(L, "PointerEnterEvent", typeof(PointerEnterEvent), methods, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// The object in slot 1 for the field accessors; luaL_error does not return, so callers only
    /// go on with a non-null target.
    /// </summary>
    private static PointerEnterEvent GetTarget(IntPtr L, string memberName)
    {
        PointerEnterEvent target = (PointerEnterEvent)LuaScriptMgr.GetLuaObject(L, 1);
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
    private static int _CreatePointerEnterEvent(IntPtr L)
    {
        LuaDLL.luaL_error(L, "PointerEnterEvent class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_OnPointerEnterCallback(IntPtr L)
    {
        PointerEnterEvent target = GetTarget(L, "OnPointerEnterCallback");
        LuaScriptMgr.Push(L, target.OnPointerEnterCallback);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_OnPointerEnterCallback(IntPtr L)
    {
        PointerEnterEvent target = GetTarget(L, "OnPointerEnterCallback");
        // A Lua function is wrapped in an Action that calls it with no arguments; any other value
        // must already be an Action (or nil, which clears the callback).
        if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
        {
            target.OnPointerEnterCallback = (Action)LuaScriptMgr.GetNetObject(L, 3, typeof(Action));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            target.OnPointerEnterCallback = () =>
            {
                func.Call();
            };
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerEnter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PointerEnterEvent self = (PointerEnterEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PointerEnterEvent");
        PointerEventData eventdata = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        self.OnPointerEnter(eventdata);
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
