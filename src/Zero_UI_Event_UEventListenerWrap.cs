using System;
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;
using Zero.UI.Event;

/// <summary>
/// Lua binding for UEventListener: scripts get one with Get(go) and assign Lua functions to its
/// on* fields, each called with the GameObject when its pointer event arrives.
/// </summary>
public class Zero_UI_Event_UEventListenerWrap
{
    private static Type classType = typeof(UEventListener);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("Get", Get),
            new LuaMethod("OnPointerClick", OnPointerClick),
            new LuaMethod("OnPointerDown", OnPointerDown),
            new LuaMethod("OnPointerEnter", OnPointerEnter),
            new LuaMethod("OnPointerExit", OnPointerExit),
            new LuaMethod("OnPointerUp", OnPointerUp),
            new LuaMethod("New", _CreateZero_UI_Event_UEventListener),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };
        LuaField[] fields = new LuaField[]
        {
            new LuaField("onClick", get_onClick, set_onClick),
            new LuaField("onDown", get_onDown, set_onDown),
            new LuaField("onEnter", get_onEnter, set_onEnter),
            new LuaField("onExit", get_onExit, set_onExit),
            new LuaField("onUp", get_onUp, set_onUp),
            new LuaField("onSelect", get_onSelect, set_onSelect),
        };
        LuaScriptMgr.RegisterLib(L, "Zero.UI.Event.UEventListener", typeof(UEventListener), methods, fields, typeof(EventTrigger));
    }

    /// <summary>
    /// The object in slot 1 for the field accessors; luaL_error does not return, so callers only
    /// go on with a non-null target.
    /// </summary>
    private static UEventListener GetTarget(IntPtr L, string memberName)
    {
        UEventListener target = (UEventListener)LuaScriptMgr.GetLuaObject(L, 1);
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
    /// The value in slot 3 as a VoidDelegate: a Lua function is wrapped in one that passes the
    /// GameObject as its only argument; nil clears the field.
    /// </summary>
    private static UEventListener.VoidDelegate ToVoidDelegate(IntPtr L)
    {
        if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
        {
            return (UEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UEventListener.VoidDelegate));
        }
        LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
        return delegate(GameObject param0)
        {
            int top = func.BeginPCall();
            LuaScriptMgr.Push(func.GetLuaState(), param0);
            func.PCall(top, 1);
            func.EndPCall(top);
        };
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateZero_UI_Event_UEventListener(IntPtr L)
    {
        LuaDLL.luaL_error(L, "Zero.UI.Event.UEventListener class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onClick(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onClick");
        LuaScriptMgr.Push(L, target.onClick);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onDown(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onDown");
        LuaScriptMgr.Push(L, target.onDown);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onEnter(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onEnter");
        LuaScriptMgr.Push(L, target.onEnter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onExit(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onExit");
        LuaScriptMgr.Push(L, target.onExit);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onUp(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onUp");
        LuaScriptMgr.Push(L, target.onUp);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onSelect(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onSelect");
        LuaScriptMgr.Push(L, target.onSelect);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onClick(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onClick");
        target.onClick = ToVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onDown(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onDown");
        target.onDown = ToVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onEnter(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onEnter");
        target.onEnter = ToVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onExit(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onExit");
        target.onExit = ToVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onUp(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onUp");
        target.onUp = ToVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onSelect(IntPtr L)
    {
        UEventListener target = GetTarget(L, "onSelect");
        target.onSelect = ToVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Get(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        UEventListener o = UEventListener.Get(go);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerClick(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UEventListener self = (UEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.Event.UEventListener");
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        self.OnPointerClick(eventData);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerDown(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UEventListener self = (UEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.Event.UEventListener");
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        self.OnPointerDown(eventData);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerEnter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UEventListener self = (UEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.Event.UEventListener");
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        self.OnPointerEnter(eventData);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerExit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UEventListener self = (UEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.Event.UEventListener");
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        self.OnPointerExit(eventData);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerUp(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UEventListener self = (UEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.Event.UEventListener");
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        self.OnPointerUp(eventData);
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
