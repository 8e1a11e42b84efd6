/*
 * Exposes the TweenScale component to Lua under the name "TweenScale", with MonoBehaviour as its
 * base type. Scripts can call SetTweenScaleStart, compare two instances with ==, fetch the class
 * type, and read or assign animCurve and endTime, but they cannot construct the component. Each
 * accessor first checks that stack slot 1 maps to a TweenScale, and otherwise raises a Lua error
 * that names the field.
 */
using System;
using LuaInterface;
using UnityEngine;

public class TweenScaleWrap
{
	public TweenScaleWrap()
	{
	}

	private static Type classType = typeof(TweenScale);

	public static void Register(IntPtr L)
	{
		// "New" is registered only so that scripts calling it receive a clear error instead of a
		// missing-member failure.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetTweenScaleStart", SetTweenScaleStart),
			new LuaMethod("New", _CreateTweenScale),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("animCurve", get_animCurve, set_animCurve),
			new LuaField("endTime", get_endTime, set_endTime)
		};
		LuaScriptMgr.RegisterLib(L, "TweenScale", typeof(TweenScale), methods, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTweenScale(IntPtr L)
	{
		// This always raises a Lua error, so New cannot be used to construct a TweenScale from
		// scripts.
		LuaDLL.luaL_error(L, "TweenScale class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_animCurve(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenScale tweenScale = (TweenScale)obj;
		bool flag = tweenScale == null;
		if (flag)
		{
			// A table in slot 1 yields "unknown member name animCurve", and any other value that
			// isn't a TweenScale yields the nil-index message.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name animCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animCurve on a nil value");
			}
		}
		// The curve is pushed with PushObject as a .NET object, unlike the numeric fields, which
		// use Push.
		LuaScriptMgr.PushObject(L, tweenScale.animCurve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenScale tweenScale = (TweenScale)obj;
		bool flag = tweenScale == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name endTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTime on a nil value");
			}
		}
		LuaScriptMgr.Push(L, tweenScale.endTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_animCurve(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenScale tweenScale = (TweenScale)obj;
		bool flag = tweenScale == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name animCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animCurve on a nil value");
			}
		}
		// Slot 3 must hold a .NET AnimationCurve object. GetNetObject fetches it as that type, and
		// the cast assigns it to the component.
		tweenScale.animCurve = (AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(AnimationCurve));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenScale tweenScale = (TweenScale)obj;
		bool flag = tweenScale == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name endTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTime on a nil value");
			}
		}
		// endTime arrives as a Lua number, which is a double, and is stored as a float.
		tweenScale.endTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTweenScaleStart(IntPtr L)
	{
		// Takes three arguments: the component, then startTime and startScale as numbers. Each
		// number is narrowed to float before SetTweenScaleStart receives them in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		TweenScale tweenScale = (TweenScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TweenScale");
		float startTime = (float)LuaScriptMgr.GetNumber(L, 2);
		float startScale = (float)LuaScriptMgr.GetNumber(L, 3);
		tweenScale.SetTweenScaleStart(startTime, startScale);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Casting with "as" turns any value that isn't a UnityEngine.Object into null, which
		// leaves equality to Unity's == operator.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool value = @object == object2;
		LuaScriptMgr.Push(L, value);
		return 1;
	}
}
