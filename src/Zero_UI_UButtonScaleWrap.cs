/*
 * Lets Lua scripts reach a UButtonScale component under the name "Zero.UI.UButtonScale". Register
 * installs the method and field tables, and each static callback then reads its arguments from the
 * Lua stack and returns the number of values it pushed. Scripts get an instance through Get with a
 * GameObject, since New only raises an error. The pointer methods pass a PointerEventData on to
 * the component. The pressed and duration fields are read and written through paired getters and
 * setters.
 */
using System;
using LuaInterface;

public class Zero_UI_UButtonScaleWrap
{
	private static System.Type classType = typeof(Zero.UI.UButtonScale);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] m = new LuaMethod[]
		{
			new LuaMethod("Get", Get),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("New", _CreateZero_UI_UButtonScale),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] f = new LuaField[]
		{
			new LuaField("pressed", get_pressed, set_pressed),
			new LuaField("duration", get_duration, set_duration),
		};

		// Registration passes EventTrigger as the base type, and only pressed and duration are
		// listed as fields.
		LuaScriptMgr.RegisterLib(L, "Zero.UI.UButtonScale", typeof(Zero.UI.UButtonScale), m, f, typeof(UnityEngine.EventSystems.EventTrigger));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_UI_UButtonScale(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Zero.UI.UButtonScale class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pressed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UButtonScale v = (Zero.UI.UButtonScale)o;
		// This is the same null handling as in every accessor here. A Lua table at slot 1 reports
		// an unknown member, and anything else reports a nil index. luaL_error does not return to
		// this method.
		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pressed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pressed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.pressed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UButtonScale v = (Zero.UI.UButtonScale)o;
		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.duration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pressed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UButtonScale v = (Zero.UI.UButtonScale)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pressed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pressed on a nil value");
			}
		}
        // pressed is read as a Vector3 from slot 3, the value position in an assignment, which
        // comes after the object and the key.
        v.pressed = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UButtonScale v = (Zero.UI.UButtonScale)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}
        // Lua numbers arrive as double and are narrowed to float. For example, 0.1 is stored as
        // the nearest float, about 0.100000001.
        v.duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The one argument is the GameObject. Whatever UButtonScale.Get returns for it is pushed
		// as the single result.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
        Zero.UI.UButtonScale obj = Zero.UI.UButtonScale.Get(arg0);
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UButtonScale obj = (Zero.UI.UButtonScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButtonScale");
		// PointerEventData is a plain C# class, not a UnityEngine.Object, so it is fetched with
		// GetNetObject instead of GetUnityObject.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UButtonScale obj = (Zero.UI.UButtonScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButtonScale");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerUp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's == overload makes a destroyed button equal to nil, and values that are not Unity
		// objects become null through as.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
