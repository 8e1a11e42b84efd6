/*
 * Exposes the TweenColor component to Lua scripts: Register builds a method table and a field
 * table and hands both to LuaScriptMgr.RegisterLib under the name "TweenColor", with MonoBehaviour
 * as the base type. Each callback reads its arguments from the Lua stack of state L, works on the
 * component, and returns how many values it pushed back. The field getters and setters share one
 * guard on stack slot 1 before they touch the component.
 */
using System;
using LuaInterface;
using UnityEngine;

public class TweenColorWrap
{
	public TweenColorWrap()
	{
	}

	private static Type classType = typeof(TweenColor);

	public static void Register(IntPtr L)
	{
		// These are the names scripts see; "__eq" is the metamethod Lua invokes when == compares
		// two wrapped values.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetValue", SetValue),
			new LuaMethod("New", _CreateTweenColor),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Each field pairs a getter with a setter, so scripts can both read and assign startColor
		// and targetColor.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("startColor", get_startColor, set_startColor),
			new LuaField("targetColor", get_targetColor, set_targetColor)
		};
		LuaScriptMgr.RegisterLib(L, "TweenColor", typeof(TweenColor), methods, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTweenColor(IntPtr L)
	{
		// Scripts cannot create a TweenColor, because luaL_error raises a Lua error here, so
		// instances have to be obtained from existing objects.
		LuaDLL.luaL_error(L, "TweenColor class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startColor(IntPtr L)
	{
		// Slot 1 holds the indexed object. When it does not map to a TweenColor, a plain Lua table
		// gets an "unknown member name" error, and any other value is reported as indexing a nil
		// value.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenColor tweenColor = (TweenColor)obj;
		bool flag = tweenColor == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name startColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startColor on a nil value");
			}
		}
		LuaScriptMgr.Push(L, tweenColor.startColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_targetColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenColor tweenColor = (TweenColor)obj;
		bool flag = tweenColor == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name targetColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetColor on a nil value");
			}
		}
		LuaScriptMgr.Push(L, tweenColor.targetColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenColor tweenColor = (TweenColor)obj;
		bool flag = tweenColor == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name startColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startColor on a nil value");
			}
		}
		// The setter's stack holds the object, then the key, then the value, so the new color is
		// read from slot 3.
		tweenColor.startColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_targetColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenColor tweenColor = (TweenColor)obj;
		bool flag = tweenColor == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name targetColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetColor on a nil value");
			}
		}
		tweenColor.targetColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetValue(IntPtr L)
	{
		// Expects exactly the component plus one number. The number arrives as a double and is
		// narrowed to float, so 0.5 becomes 0.5f.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TweenColor tweenColor = (TweenColor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TweenColor");
		float value = (float)LuaScriptMgr.GetNumber(L, 2);
		tweenColor.SetValue(value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are cast with "as", so any value that isn't a UnityEngine.Object becomes
		// null, and Unity's overloaded == operator then decides equality.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool value = @object == object2;
		LuaScriptMgr.Push(L, value);
		return 1;
	}
}
