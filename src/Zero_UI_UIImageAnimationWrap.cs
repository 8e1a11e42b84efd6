/*
 * Exposes Zero.UI.UIImageAnimation to Lua as a class that scripts can create. New builds an
 * instance from an Image and a string, loop can be read and written as a field, and Update
 * forwards to the instance's own Update. Register hands these to LuaScriptMgr.RegisterLib with
 * typeof(object) as the last argument.
 */
using Zero;
using UnityEngine;
using System;
using LuaInterface;

public class Zero_UI_UIImageAnimationWrap
{
	private static Type classType = typeof(Zero.UI.UIImageAnimation);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Update", Update),
			new LuaMethod("New", _CreateZero_UI_UIImageAnimation),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("loop", get_loop, set_loop),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.UI.UIImageAnimation", typeof(Zero.UI.UIImageAnimation), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_UI_UIImageAnimation(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the two-argument form exists, so any other count raises a Lua error.
		if (count == 2)
		{
			UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Image));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			Zero.UI.UIImageAnimation obj = new Zero.UI.UIImageAnimation(arg0, arg1);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.UI.UIImageAnimation.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UIImageAnimation obj = (Zero.UI.UIImageAnimation)o;

		// When no instance came from slot 1, the Lua type in that slot picks the message: a table
		// reports an unknown member, and anything else reports indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.loop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UIImageAnimation obj = (Zero.UI.UIImageAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		// The new value is read from slot 3, after the object and the key, as a boolean.
		obj.loop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The instance comes from slot 1, as in a method-style call, so this single argument is
		// the only one Update accepts.
		Zero.UI.UIImageAnimation obj = (Zero.UI.UIImageAnimation)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UIImageAnimation");
		obj.Update();
		return 0;
	}
}
