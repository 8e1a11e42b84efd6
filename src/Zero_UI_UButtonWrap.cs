/*
 * Exposes UButton to Lua through the LuaInterface binding layer by registering method and field
 * callbacks under the name "Zero.UI.UButton". Every callback reads its arguments from the Lua
 * stack L, where slot 1 holds the button, and returns how many results it pushed. Field getters
 * and setters share GetButton to resolve slot 1. Setters read the new value from slot 3 and, when
 * it is a Lua function, wrap it in a C# delegate that calls back into Lua through the same L.
 * Method callbacks check the argument count and then forward to the matching UButton method.
 */
using System;
using LuaInterface;
using UnityEngine.EventSystems;
using Zero.UI;

/// <summary>
/// UButton的Lua导出
/// </summary>
public class Zero_UI_UButtonWrap
{
    /// <summary>
    /// Cached Type object that GetClassType hands back to Lua.
    /// </summary>
    private static Type classType = typeof(UButton);

    /// <summary>
    /// 注册到Lua
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Lua-visible methods. "New" maps to a callback that only raises an error, so Lua scripts
        // cannot construct buttons. "__eq" is installed as the metamethod so that == in Lua
        // compares the underlying Unity objects.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("OnMove", new LuaCSFunction(OnMove)),
            new LuaMethod("OnPointerClick", new LuaCSFunction(OnPointerClick)),
            new LuaMethod("OnPointerEnter", new LuaCSFunction(OnPointerEnter)),
            new LuaMethod("OnPointerExit", new LuaCSFunction(OnPointerExit)),
            new LuaMethod("OnPointerDown", new LuaCSFunction(OnPointerDown)),
            new LuaMethod("OnPointerUp", new LuaCSFunction(OnPointerUp)),
            new LuaMethod("AddListener", new LuaCSFunction(AddListener)),
            new LuaMethod("RemoveListener", new LuaCSFunction(RemoveListener)),
            new LuaMethod("RemoveAllListeners", new LuaCSFunction(RemoveAllListeners)),
            new LuaMethod("New", new LuaCSFunction(_CreateZero_UI_UButton)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
            new LuaMethod("__eq", new LuaCSFunction(Lua_Eq)),
        };

        // Each field pairs a getter with a setter. The Lua name matches the UButton member that
        // the pair reads and writes.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("onClick", new LuaCSFunction(get_onClick), new LuaCSFunction(set_onClick)),
            new LuaField("onDoubleClick", new LuaCSFunction(get_onDoubleClick), new LuaCSFunction(set_onDoubleClick)),
            new LuaField("onLongClick", new LuaCSFunction(get_onLongClick), new LuaCSFunction(set_onLongClick)),
            new LuaField("onEnter", new LuaCSFunction(get_onEnter), new LuaCSFunction(set_onEnter)),
            new LuaField("onExit", new LuaCSFunction(get_onExit), new LuaCSFunction(set_onExit)),
            new LuaField("onDown", new LuaCSFunction(get_onDown), new LuaCSFunction(set_onDown)),
            new LuaField("onUp", new LuaCSFunction(get_onUp), new LuaCSFunction(set_onUp)),
            new LuaField("onMove", new LuaCSFunction(get_onMove), new LuaCSFunction(set_onMove)),
            new LuaField("onPress", new LuaCSFunction(get_onPress), new LuaCSFunction(set_onPress)),
        };

        // Registers the library with UnityEngine.UI.Button passed as the parent type of UButton.
        LuaScriptMgr.RegisterLib(L, "Zero.UI.UButton", typeof(UButton), methods, fields, typeof(UnityEngine.UI.Button));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateZero_UI_UButton(IntPtr L)
    {
        // luaL_error raises a Lua error and does not return normally, so the return below is not
        // reached in practice.
        LuaDLL.luaL_error(L, "Zero.UI.UButton class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        // Pushes the Type itself as a single result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// 取得栈上第一个参数的按钮,为空时报错
    /// </summary>
    private static UButton GetButton(IntPtr L, string member)
    {
        // The cast passes null through, so the null check below handles a missing object. Any
        // object that is not a UButton makes the cast throw.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        UButton button = (UButton)obj;

        // The error message depends on what slot 1 holds. A table means a Lua-side object that
        // lacks this member. Anything else is reported as indexing a nil value. Because luaL_error
        // does not return, the return below is reached only with a non-null button.
        if (button == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);
            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + member);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + member + " on a nil value");
            }
        }

        return button;
    }

    /// <summary>
    /// 取得栈上第三个参数的Void回调
    /// </summary>
    private static UButton.VoidDelegate GetVoidDelegate(IntPtr L)
    {
        // Any value that is not a Lua function is converted as a .NET VoidDelegate object, for
        // example one obtained earlier from a getter.
        LuaTypes type = LuaDLL.lua_type(L, 3);
        if (type != LuaTypes.LUA_TFUNCTION)
        {
            return (UButton.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UButton.VoidDelegate));
        }

        // The lambda captures func and L, so each assignment creates a fresh closure that replaces
        // the previous handler.
        LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
        return (UnityEngine.GameObject go) =>
        {
            // BeginPCall returns the stack top before the call. EndPCall then restores the stack
            // to that top, so repeated clicks do not leave values on the Lua stack.
            int top = func.BeginPCall();
            LuaScriptMgr.Push(L, (UnityEngine.Object)go);
            // Passes 1 argument: the GameObject, pushed as a Unity object.
            func.PCall(top, 1);
            func.EndPCall(top);
        };
    }

    #region Getter

    /// <summary>
    /// The getters push the delegate currently stored on the button. When the handler was set from
    /// Lua, Lua receives the wrapping C# delegate rather than the original Lua function. The cast
    /// to Delegate selects the delegate overload of Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onClick(IntPtr L)
    {
        // GetButton raises a Lua error instead of returning when slot 1 is empty, so the
        // dereference below only runs with a real button.
        UButton button = GetButton(L, "onClick");
        LuaScriptMgr.Push(L, (Delegate)button.onClick);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onDoubleClick(IntPtr L)
    {
        UButton button = GetButton(L, "onDoubleClick");
        LuaScriptMgr.Push(L, (Delegate)button.onDoubleClick);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onLongClick(IntPtr L)
    {
        UButton button = GetButton(L, "onLongClick");
        LuaScriptMgr.Push(L, (Delegate)button.onLongClick);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onEnter(IntPtr L)
    {
        UButton button = GetButton(L, "onEnter");
        LuaScriptMgr.Push(L, (Delegate)button.onEnter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onExit(IntPtr L)
    {
        UButton button = GetButton(L, "onExit");
        LuaScriptMgr.Push(L, (Delegate)button.onExit);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onDown(IntPtr L)
    {
        UButton button = GetButton(L, "onDown");
        LuaScriptMgr.Push(L, (Delegate)button.onDown);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onUp(IntPtr L)
    {
        UButton button = GetButton(L, "onUp");
        LuaScriptMgr.Push(L, (Delegate)button.onUp);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onMove(IntPtr L)
    {
        UButton button = GetButton(L, "onMove");
        LuaScriptMgr.Push(L, (Delegate)button.onMove);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_onPress(IntPtr L)
    {
        UButton button = GetButton(L, "onPress");
        LuaScriptMgr.Push(L, (Delegate)button.onPress);
        return 1;
    }

    #endregion

    #region Setter

    /// <summary>
    /// All setters follow the same layout: slot 1 is the button and slot 3 is the assigned value.
    /// They return 0 because a Lua assignment yields no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onClick(IntPtr L)
    {
        UButton button = GetButton(L, "onClick");
        // Overwrites the single stored delegate rather than adding to it, so only the most
        // recently assigned handler runs.
        button.onClick = GetVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onDoubleClick(IntPtr L)
    {
        UButton button = GetButton(L, "onDoubleClick");
        button.onDoubleClick = GetVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onLongClick(IntPtr L)
    {
        UButton button = GetButton(L, "onLongClick");
        button.onLongClick = GetVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onEnter(IntPtr L)
    {
        UButton button = GetButton(L, "onEnter");
        button.onEnter = GetVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onExit(IntPtr L)
    {
        UButton button = GetButton(L, "onExit");
        button.onExit = GetVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onDown(IntPtr L)
    {
        UButton button = GetButton(L, "onDown");
        button.onDown = GetVoidDelegate(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onUp(IntPtr L)
    {
        UButton button = GetButton(L, "onUp");
        button.onUp = GetVoidDelegate(L);
        return 0;
    }

    /// <summary>
    /// onMove uses MoveDelegate with two parameters, so it cannot reuse GetVoidDelegate and repeats
    /// that pattern inline.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onMove(IntPtr L)
    {
        UButton button = GetButton(L, "onMove");

        LuaTypes type = LuaDLL.lua_type(L, 3);
        if (type != LuaTypes.LUA_TFUNCTION)
        {
            // Any value that is not a Lua function is converted as a .NET MoveDelegate.
            button.onMove = (UButton.MoveDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UButton.MoveDelegate));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The wrapper passes two arguments. The GameObject is pushed as a Unity object, and
            // the AxisEventData is pushed through PushObject as a generic .NET object. PCall is
            // therefore given a count of 2.
            button.onMove = (UnityEngine.GameObject go, AxisEventData eventData) =>
            {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, (UnityEngine.Object)go);
                LuaScriptMgr.PushObject(L, eventData);
                func.PCall(top, 2);
                func.EndPCall(top);
            };
        }
        return 0;
    }

    /// <summary>
    /// onPress uses ParamDelegate, which takes a GameObject and a bool, so it is wrapped inline
    /// just like onMove.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_onPress(IntPtr L)
    {
        UButton button = GetButton(L, "onPress");

        LuaTypes type = LuaDLL.lua_type(L, 3);
        if (type != LuaTypes.LUA_TFUNCTION)
        {
            button.onPress = (UButton.ParamDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UButton.ParamDelegate));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            button.onPress = (UnityEngine.GameObject go, bool data) =>
            {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, (UnityEngine.Object)go);
                // The bool is pushed as a Lua boolean and becomes the handler's second argument.
                LuaScriptMgr.Push(L, data);
                func.PCall(top, 2);
                func.EndPCall(top);
            };
        }
        return 0;
    }

    #endregion

    #region Method

    /// <summary>
    /// The method callbacks expect the button plus one argument, for a count of 2.
    /// GetUnityObjectSelf resolves slot 1 and receives the class name for its error reporting.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnMove(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UButton button = (UButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButton");
        // The event data must already be a .NET AxisEventData object. It is converted from slot 2
        // and not built from Lua values.
        AxisEventData eventData = (AxisEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(AxisEventData));
        button.OnMove(eventData);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerClick(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UButton button = (UButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButton");
        // This is the same forwarding pattern as OnMove, but with PointerEventData. The event
        // methods below differ only in which UButton handler they call.
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        button.OnPointerClick(eventData);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerEnter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UButton button = (UButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButton");
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        button.OnPointerEnter(eventData);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerExit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UButton button = (UButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButton");
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        button.OnPointerExit(eventData);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerDown(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UButton button = (UButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButton");
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        button.OnPointerDown(eventData);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnPointerUp(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UButton button = (UButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButton");
        PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
        button.OnPointerUp(eventData);
        return 0;
    }

    /// <summary>
    /// Unlike the field setters, AddListener hands the LuaFunction itself to UButton instead of
    /// wrapping it in a C# delegate.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AddListener(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UButton button = (UButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButton");
        // GetLuaFunction reads slot 2 as a Lua function for UButton to store.
        LuaFunction callback = LuaScriptMgr.GetLuaFunction(L, 2);
        button.AddListener(callback);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RemoveListener(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UButton button = (UButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButton");
        // The LuaFunction read from slot 2 is passed to UButton, which decides which registered
        // listener to remove.
        LuaFunction callback = LuaScriptMgr.GetLuaFunction(L, 2);
        button.RemoveListener(callback);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RemoveAllListeners(IntPtr L)
    {
        // Takes only the button itself, so the expected count is 1.
        LuaScriptMgr.CheckArgsCount(L, 1);
        UButton button = (UButton)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButton");
        button.RemoveAllListeners();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The `as` casts turn any value that is not a UnityEngine.Object into null. Two such
        // values therefore compare equal.
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // This uses UnityEngine.Object's overloaded ==, which also treats a destroyed object as
        // equal to null.
        bool equal = left == right;
        // Pushes the comparison as a Lua boolean, which is the single result __eq returns.
        LuaScriptMgr.Push(L, equal);
        return 1;
    }

    #endregion
}
