/*
 * Exposes the TweenPosition component to Lua under the name "TweenPosition". It registers
 * SetTweenPosition, a constructor stub that always fails, GetClassType and an equality metamethod,
 * plus the duration and onDisappear fields. The accessors share a guard on stack slot 1, and the
 * setters read the assigned value from slot 3. onDisappear is the one field that accepts a Lua
 * function, which the setter wraps in a DisappearHandle delegate that calls back into Lua with a
 * GameObject.
 */
using System;
using LuaInterface;
using UnityEngine;

public class TweenPositionWrap
{
	public TweenPositionWrap()
	{
	}

	private static Type classType = typeof(TweenPosition);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetTweenPosition", SetTweenPosition),
			new LuaMethod("New", _CreateTweenPosition),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("duration", get_duration, set_duration),
			new LuaField("onDisappear", get_onDisappear, set_onDisappear)
		};
		// MonoBehaviour is passed as the base type, alongside the method and field tables built
		// above.
		LuaScriptMgr.RegisterLib(L, "TweenPosition", typeof(TweenPosition), methods, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTweenPosition(IntPtr L)
	{
		// Construction from Lua is refused with a Lua error, so scripts have to obtain instances
		// from existing objects.
		LuaDLL.luaL_error(L, "TweenPosition class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_duration(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenPosition tweenPosition = (TweenPosition)obj;
		bool flag = tweenPosition == null;
		if (flag)
		{
			// If slot 1 is not a TweenPosition, a Lua table gets "unknown member name duration"
			// and any other value gets the nil-index message.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}
		LuaScriptMgr.Push(L, tweenPosition.duration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDisappear(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenPosition tweenPosition = (TweenPosition)obj;
		bool flag = tweenPosition == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name onDisappear");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDisappear on a nil value");
			}
		}
		LuaScriptMgr.Push(L, tweenPosition.onDisappear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_duration(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenPosition tweenPosition = (TweenPosition)obj;
		bool flag = tweenPosition == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}
		// The assigned value sits in slot 3, after the object and the key, and is narrowed from a
		// Lua double to float.
		tweenPosition.duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDisappear(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TweenPosition tweenPosition = (TweenPosition)obj;
		bool flag = tweenPosition == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name onDisappear");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDisappear on a nil value");
			}
		}
		// Anything other than a Lua function in slot 3 is fetched as a .NET object of type
		// DisappearHandle, so a delegate created on the C# side can be assigned back directly.
		bool flag3 = LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION;
		if (flag3)
		{
			tweenPosition.onDisappear = (TweenPosition.DisappearHandle)LuaScriptMgr.GetNetObject(L, 3, typeof(TweenPosition.DisappearHandle));
		}
		else
		{
			// A Lua function is wrapped in a closure that keeps func and the state L captured
			// here, so the handler calls into that same state whenever TweenPosition invokes it.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			tweenPosition.onDisappear = delegate(GameObject param0)
			{
				// BeginPCall marks the stack top and the GameObject is pushed as the only
				// argument. PCall then runs the function in protected mode with that 1 argument,
				// and EndPCall restores the stack to the marked top.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTweenPosition(IntPtr L)
	{
		// Takes the component plus two GameObjects in slots 2 and 3. Both are fetched as Unity
		// objects of type GameObject and passed to SetTweenPosition in that order, from then to.
		LuaScriptMgr.CheckArgsCount(L, 3);
		TweenPosition tweenPosition = (TweenPosition)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TweenPosition");
		GameObject from = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		GameObject to = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
		tweenPosition.SetTweenPosition(from, to);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that aren't UnityEngine.Object become null through "as" before Unity's ==
		// operator compares them.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool value = @object == object2;
		LuaScriptMgr.Push(L, value);
		return 1;
	}
}
