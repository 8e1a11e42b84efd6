/*
 * Exposes the ManualCtrl singleton to Lua. Register lists its methods and read-only fields under
 * the full type name; each method callback checks the argument count, takes the instance from
 * index 1 and forwards the remaining arguments.
 */
using System;
using UnityEngine;
using LuaInterface;
using Zero.Game;

public class Zero_Game_ManualCtrlWrap
{
	static Type classType = typeof(ManualCtrl);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("CastRay", CastRay),
			new LuaMethod("RayGround", RayGround),
			new LuaMethod("New", _CreateZero_Game_ManualCtrl),
			new LuaMethod("GetClassType", GetClassType),
		};

		// All four fields have null setters, so Lua can read but never assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("easyTouch", get_easyTouch, null),
			new LuaField("JoyStick", get_JoyStick, null),
			new LuaField("JoyStickGo", get_JoyStickGo, null),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.ManualCtrl", typeof(ManualCtrl), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_ManualCtrl(IntPtr L)
	{
		// The constructor is private, so New always raises a Lua error; Lua code reaches the
		// object through the Instance field.
		LuaDLL.luaL_error(L, "Zero.Game.ManualCtrl class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Field getters take the instance from index 1; a null there raises a Lua error worded by
	/// whether index 1 is a table.
	/// </summary>
	static ManualCtrl GetSelf(IntPtr L, string member)
	{
		ManualCtrl obj = (ManualCtrl)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name " + member);
			else
				LuaDLL.luaL_error(L, "attempt to index " + member + " on a nil value");
		}

		return obj;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_easyTouch(IntPtr L)
	{
		ManualCtrl obj = GetSelf(L, "easyTouch");
		LuaScriptMgr.Push(L, obj.easyTouch);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JoyStick(IntPtr L)
	{
		ManualCtrl obj = GetSelf(L, "JoyStick");
		LuaScriptMgr.Push(L, obj.JoyStick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JoyStickGo(IntPtr L)
	{
		ManualCtrl obj = GetSelf(L, "JoyStickGo");
		LuaScriptMgr.Push(L, obj.JoyStickGo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Instance skips GetSelf and pushes the static object whatever sits at index 1.
		LuaScriptMgr.PushObject(L, ManualCtrl.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Only the instance itself is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ManualCtrl obj = (ManualCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.ManualCtrl");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ManualCtrl obj = (ManualCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.ManualCtrl");
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CastRay(IntPtr L)
	{
		// Three arguments: the instance, a touch point read as a Vector2 and a layer number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		ManualCtrl obj = (ManualCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.ManualCtrl");
		Vector2 touchPoint = LuaScriptMgr.GetVector2(L, 2);
		// The Lua number is cast to int, so any fraction is dropped: 8.7 becomes 8.
		int layer = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.CastRay(touchPoint, layer);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RayGround(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ManualCtrl obj = (ManualCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.ManualCtrl");
		Vector2 touchPoint = LuaScriptMgr.GetVector2(L, 2);
		// Same argument layout as CastRay.
		int layer = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.RayGround(touchPoint, layer);
		return 0;
	}
}
