/*
 * Exposes MapData to Lua. Register lists two methods, a constructor and four fields; three fields
 * can be read and written, while the light-map list is read-only and grows only through
 * AddLightMap. Setters take the object from index 1 and the new value from index 3.
 */
using System;
using UnityEngine;
using LuaInterface;
using Zero.Game.Map;

public class Zero_Game_Map_MapDataWrap
{
	static Type classType = typeof(MapData);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddLightMap", AddLightMap),
			new LuaMethod("Reset", Reset),
			new LuaMethod("New", _CreateZero_Game_Map_MapData),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("MapPath", get_MapPath, set_MapPath),
			new LuaField("MapDataPath", get_MapDataPath, set_MapDataPath),
			new LuaField("CallBack", get_CallBack, set_CallBack),
			new LuaField("LigthMapPath", get_LigthMapPath, null),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Map.MapData", typeof(MapData), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Map_MapData(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments; passing any raises a Lua error.
		if (count == 0)
		{
			LuaScriptMgr.PushObject(L, new MapData());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Map.MapData.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	static MapData GetSelf(IntPtr L, string member)
	{
		// Field accessors share this lookup of the object at index 1; a null object raises a Lua
		// error whose wording depends on whether index 1 is a table.
		MapData obj = (MapData)LuaScriptMgr.GetLuaObject(L, 1);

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
	static int get_MapPath(IntPtr L)
	{
		MapData obj = GetSelf(L, "MapPath");
		LuaScriptMgr.Push(L, obj.MapPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapDataPath(IntPtr L)
	{
		MapData obj = GetSelf(L, "MapDataPath");
		LuaScriptMgr.Push(L, obj.MapDataPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CallBack(IntPtr L)
	{
		MapData obj = GetSelf(L, "CallBack");
		LuaScriptMgr.Push(L, obj.CallBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LigthMapPath(IntPtr L)
	{
		MapData obj = GetSelf(L, "LigthMapPath");
		// Pushes a fresh array copy, so Lua edits to it leave the stored list unchanged.
		LuaScriptMgr.PushArray(L, obj.LigthMapPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MapPath(IntPtr L)
	{
		MapData obj = GetSelf(L, "MapPath");
		obj.MapPath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MapDataPath(IntPtr L)
	{
		MapData obj = GetSelf(L, "MapDataPath");
		obj.MapDataPath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CallBack(IntPtr L)
	{
		MapData obj = GetSelf(L, "CallBack");

		// A value that is not a Lua function is taken as an existing .NET Action object.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.CallBack = (Action)LuaScriptMgr.GetNetObject(L, 3, typeof(Action));
		}
		else
		{
			// A Lua function is wrapped in an Action that calls it with no arguments; the closure
			// keeps the function reference for as long as CallBack holds it.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.CallBack = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLightMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MapData obj = (MapData)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapData");
		// Two arguments: the object and the light-map path string to append; a path already in the
		// list is appended again.
		string path = LuaScriptMgr.GetLuaString(L, 2);
		obj.AddLightMap(path);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MapData obj = (MapData)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapData");
		// Clears the paths and callback but not the light-map list, so a reused object keeps
		// earlier light maps.
		obj.Reset();
		return 0;
	}
}
