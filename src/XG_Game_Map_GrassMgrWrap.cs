/*
 * Binds the plain .NET class MELRAVO.Game.Map.GrassMgr to Lua under that dotted name, with
 * System.Object as its base type. Unlike the MonoBehaviour bindings, New really builds an
 * instance. The static GrassZonesRootName and Instance appear as read-only fields that never look
 * at the stack. Each forwarded instance method first lets CheckArgsCount demand an exact count
 * that includes self, then takes self from slot 1 with GetNetObjectSelf and converts the remaining
 * slots, in order, to the C# parameter types. Of those methods only GetGrass hands a value back to
 * Lua.
 */
using System;
using UnityEngine;
using LuaInterface;

public class XG_Game_Map_GrassMgrWrap
{
	/// <summary>
	/// Type object returned to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(MELRAVO.Game.Map.GrassMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs1 =new LuaMethod[]{
		new LuaMethod("Init", Init),
		new LuaMethod("CollectGrassZones", CollectGrassZones),
		new LuaMethod("AddGrass", AddGrass),
		new LuaMethod("RemoveGrass", RemoveGrass),
		new LuaMethod("GetGrass", GetGrass),
		new LuaMethod("ClearGrasses", ClearGrasses),
		new LuaMethod("RefreshGrass", RefreshGrass),
		new LuaMethod("ManualUpdate", ManualUpdate),
		new LuaMethod("New", _CreateXG_Game_Map_GrassMgr),
		new LuaMethod("GetClassType", GetClassType),
		};

		// dontDestroyGrass is the only writable property; the other two register a null setter.
		LuaField[] fields = new LuaField[]{
		new LuaField("GrassZonesRootName", get_GrassZonesRootName, null),
		new LuaField("dontDestroyGrass", get_dontDestroyGrass, set_dontDestroyGrass),
		new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Map.GrassMgr", typeof(MELRAVO.Game.Map.GrassMgr), regs1, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateXG_Game_Map_GrassMgr(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts no arguments at all: GrassMgr.New() builds a manager, while GrassMgr:New()
		// fails, because colon syntax adds the class table as a first argument and makes the count
		// 1.
		if (count == 0)
		{
			MELRAVO.Game.Map.GrassMgr obj = new MELRAVO.Game.Map.GrassMgr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: MELRAVO.Game.Map.GrassMgr.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GrassZonesRootName(IntPtr L)
	{
		// This is a static value, so the stack is not read and slot 1 plays no part.
		LuaScriptMgr.Push(L, MELRAVO.Game.Map.GrassMgr.GrassZonesRootName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dontDestroyGrass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)o;

		if (obj == null)
		{
			// A table in slot 1 means the lookup hit the class table rather than an instance,
			// which is reported as an unknown member; anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name dontDestroyGrass");
			else
				LuaDLL.luaL_error(L, "attempt to index dontDestroyGrass on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.dontDestroyGrass);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, MELRAVO.Game.Map.GrassMgr.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dontDestroyGrass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name dontDestroyGrass");
			else
				LuaDLL.luaL_error(L, "attempt to index dontDestroyGrass on a nil value");
		}

		// The new list comes from slot 3, the value half of an assignment, and is read as a
		// List<GameObject>.
		obj.dontDestroyGrass = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Init takes nothing beyond self, so the expected count is exactly 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.GrassMgr");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CollectGrassZones(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.GrassMgr");
		// CollectGrassZones takes one GameObject after self, fetched from slot 2 as a UnityEngine
		// object.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.CollectGrassZones(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddGrass(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.GrassMgr");
		// AddGrass expects self, an int, a Vector3 and a float, in that order; the int is
		// truncated toward zero, so 7.8 becomes 7, and the last number is narrowed to float.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.AddGrass(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveGrass(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.GrassMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveGrass(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGrass(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.GrassMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.GameObject o = obj.GetGrass(arg0);
		// The GameObject returned by GetGrass is the single result left for Lua.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearGrasses(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.GrassMgr");
		obj.ClearGrasses();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshGrass(IntPtr L)
	{
		// RefreshGrass has the same four-slot shape and the same conversions as AddGrass.
		LuaScriptMgr.CheckArgsCount(L, 4);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.GrassMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.RefreshGrass(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ManualUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.GrassMgr obj = (MELRAVO.Game.Map.GrassMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.GrassMgr");
		// ManualUpdate takes one number after self, and that number is narrowed to float before
		// the call.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ManualUpdate(arg0);
		return 0;
	}
}
