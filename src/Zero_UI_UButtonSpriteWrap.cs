/*
 * Binds the UButtonSprite component into Lua as "Zero.UI.UButtonSprite". Register installs the
 * methods and the highLightGo and hoverGo fields, and each callback reads the Lua stack at L and
 * returns its result count. Instances come from Get with a GameObject, because New raises an
 * error. The four pointer callbacks differ only in which component handler they call. Scripts can
 * therefore drive down, up, enter and exit handling directly by passing a PointerEventData.
 */
using System;
using LuaInterface;

public class Zero_UI_UButtonSpriteWrap
{
	private static System.Type classType = typeof(Zero.UI.UButtonSprite);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] m = new LuaMethod[]
		{
			new LuaMethod("Get", Get),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("OnPointerEnter", OnPointerEnter),
			new LuaMethod("OnPointerExit", OnPointerExit),
			new LuaMethod("New", _CreateZero_UI_UButtonSprite),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] f = new LuaField[]
		{
			new LuaField("highLightGo", get_highLightGo, set_highLightGo),
			new LuaField("hoverGo", get_hoverGo, set_hoverGo),
		};

		// EventTrigger is passed as the base type, as it is for UButtonScale. The field table
		// holds only the two GameObject references.
		LuaScriptMgr.RegisterLib(L, "Zero.UI.UButtonSprite", typeof(Zero.UI.UButtonSprite), m, f, typeof(UnityEngine.EventSystems.EventTrigger));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_UI_UButtonSprite(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Zero.UI.UButtonSprite class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_highLightGo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UButtonSprite v = (Zero.UI.UButtonSprite)o;
		// When slot 1 is not a UButtonSprite instance, the error text depends on its Lua type: a
		// table gives an unknown-member error, and any other value gives a nil-index error.
		// luaL_error leaves the function, so v is non-null below.
		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name highLightGo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index highLightGo on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.highLightGo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hoverGo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UButtonSprite v = (Zero.UI.UButtonSprite)o;
		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hoverGo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hoverGo on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.hoverGo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_highLightGo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UButtonSprite v = (Zero.UI.UButtonSprite)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name highLightGo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index highLightGo on a nil value");
			}
		}
        // The value is taken from slot 3 and converted to a GameObject. Slot 2 holds the field
        // name and is not read.
        v.highLightGo = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hoverGo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UButtonSprite v = (Zero.UI.UButtonSprite)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hoverGo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hoverGo on a nil value");
			}
		}
        // As with highLightGo, the GameObject at slot 3 replaces hoverGo. The setter returns 0
        // because nothing is pushed.
        v.hoverGo = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
        // The GameObject from slot 1 goes to the static UButtonSprite.Get, and its return value is
        // pushed unchanged as the one result.
        Zero.UI.UButtonSprite obj = Zero.UI.UButtonSprite.Get(arg0);
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		// Two arguments are required, the instance and the event data. The other three pointer
		// callbacks below check the same count and read the same slots.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UButtonSprite obj = (Zero.UI.UButtonSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButtonSprite");
		// GetNetObject is used because PointerEventData is an ordinary managed object rather than
		// a UnityEngine.Object.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UButtonSprite obj = (Zero.UI.UButtonSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButtonSprite");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerUp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UButtonSprite obj = (Zero.UI.UButtonSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButtonSprite");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		// This calls the component's handler directly with the data supplied from Lua, without
		// going through an EventSystem.
		obj.OnPointerEnter(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UButtonSprite obj = (Zero.UI.UButtonSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UButtonSprite");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerExit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Because of UnityEngine.Object's == overload, a destroyed UButtonSprite equals nil, and
		// any argument that is not a UnityEngine.Object becomes null through as. For example, two
		// handles to the same live button give true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
