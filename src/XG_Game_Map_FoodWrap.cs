/*
 * Makes the MonoBehaviour-derived MELRAVO.Game.Map.Food usable from Lua under that dotted name.
 * Register builds a table of callable functions and a table of properties, then passes both to
 * LuaScriptMgr.RegisterLib. Every callback reads its inputs from the Lua stack L, with the Food at
 * slot 1, and returns how many values it pushed. All six property callbacks share one null check,
 * which turns a missing receiver into a Lua error naming the member. New only raises an error, so
 * Lua cannot construct a Food through this table.
 */
using System;
using UnityEngine;
using LuaInterface;

public class XG_Game_Map_FoodWrap
{
	/// <summary>
	/// Cached Type handed to Lua by GetClassType, so scripts can get the .NET type of Food without
	/// needing a Food instance.
	/// </summary>
	private static Type classType = typeof(MELRAVO.Game.Map.Food);

	public static void Register(IntPtr L)
	{
		// Methods reachable from Lua as MELRAVO.Game.Map.Food.<name>; "__eq" becomes the equality
		// metamethod for Food userdata.
		LuaMethod[] regs1 =new LuaMethod[]{
		new LuaMethod("CopyInfos", CopyInfos),
		new LuaMethod("New", _CreateXG_Game_Map_Food),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
		};

		// center and radius register a null setter, so only id and type accept assignment from
		// Lua.
		LuaField[] fields = new LuaField[]{
		new LuaField("id", get_id, set_id),
		new LuaField("type", get_type, set_type),
		new LuaField("center", get_center, null),
		new LuaField("radius", get_radius, null),
		};

		// Food is registered with UnityEngine.MonoBehaviour as its base type, whereas the GrassMgr
		// and MapUtils bindings pass System.Object.
		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Map.Food", typeof(MELRAVO.Game.Map.Food), regs1, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateXG_Game_Map_Food(IntPtr L)
	{
		// Any call to Food.New ends here in a Lua error; the return value only fills the callback
		// signature.
		LuaDLL.luaL_error(L, "MELRAVO.Game.Map.Food class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Food obj = (MELRAVO.Game.Map.Food)o;

		if (obj == null)
		{
			// Slot 1 is a table when the member was looked up on the class table rather than on a
			// Food instance, so that case is reported as an unknown member and any other value as
			// indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}

		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Food obj = (MELRAVO.Game.Map.Food)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name type");
			else
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
		}

		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Food obj = (MELRAVO.Game.Map.Food)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name center");
			else
				LuaDLL.luaL_error(L, "attempt to index center on a nil value");
		}

		LuaScriptMgr.Push(L, obj.center);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Food obj = (MELRAVO.Game.Map.Food)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name radius");
			else
				LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
		}

		LuaScriptMgr.Push(L, obj.radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Food obj = (MELRAVO.Game.Map.Food)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}

		// On assignment the value arrives in slot 3, after the object and the key; casting the Lua
		// number to Int32 truncates toward zero, so 4.9 stores 4 and -4.9 stores -4.
		obj.id = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Food obj = (MELRAVO.Game.Map.Food)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name type");
			else
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
		}

		// The FoodType enum value is fetched as a .NET object of that type and then unboxed by the
		// cast.
		obj.type = (MELRAVO.Game.Map.FoodType)LuaScriptMgr.GetNetObject(L, 3, typeof(MELRAVO.Game.Map.FoodType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyInfos(IntPtr L)
	{
		// Called with colon syntax, so the two counted arguments are the receiving Food and the
		// Food passed to CopyInfos, in that order.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.Food obj = (MELRAVO.Game.Map.Food)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Map.Food");
		MELRAVO.Game.Map.Food arg0 = (MELRAVO.Game.Map.Food)LuaScriptMgr.GetUnityObject(L, 2, typeof(MELRAVO.Game.Map.Food));
		obj.CopyInfos(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides go through UnityEngine.Object's overloaded == operator, so two destroyed
		// objects compare equal, and any value that is not a UnityEngine.Object has already become
		// null through as.
		bool b = (obj1 == obj2);
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
