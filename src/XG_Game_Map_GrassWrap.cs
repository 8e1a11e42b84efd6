/*
 * Makes the MonoBehaviour-derived MELRAVO.Game.Map.Grass reachable from Lua under that dotted
 * name. Scripts can read and write id, isEffectStop and collisionLayer, read center and radius,
 * call ManuallUpdate with one number, and compare two Grass handles with ==. New only raises an
 * error. Property callbacks take the instance from slot 1 and, when assigning, the new value from
 * slot 3; they share one null check that reports a class-table lookup differently from a nil
 * receiver. The method callbacks check their argument count before converting each slot to its C#
 * type.
 */
using System;
using UnityEngine;
using LuaInterface;

public class XG_Game_Map_GrassWrap
{
	/// <summary>
	/// Type object pushed to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(MELRAVO.Game.Map.Grass);

	public static void Register(IntPtr L)
	{
		// ManuallUpdate keeps the exact spelling of the C# method it forwards to, so Lua must call
		// it by that name; __eq installs Lua_Eq as the equality metamethod.
		LuaMethod[] regs1 =new LuaMethod[]{
		new LuaMethod("ManuallUpdate", ManuallUpdate),
		new LuaMethod("New", _CreateXG_Game_Map_Grass),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
		};

		// center and radius have no setter, so only the first three properties accept assignment.
		LuaField[] fields = new LuaField[]{
		new LuaField("id", get_id, set_id),
		new LuaField("isEffectStop", get_isEffectStop, set_isEffectStop),
		new LuaField("collisionLayer", get_collisionLayer, set_collisionLayer),
		new LuaField("center", get_center, null),
		new LuaField("radius", get_radius, null),
		};

		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Map.Grass", typeof(MELRAVO.Game.Map.Grass), regs1, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateXG_Game_Map_Grass(IntPtr L)
	{
		// Any call to Grass.New stops here with a Lua error.
		LuaDLL.luaL_error(L, "MELRAVO.Game.Map.Grass class does not have a constructor function");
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
		MELRAVO.Game.Map.Grass obj = (MELRAVO.Game.Map.Grass)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means the lookup hit the class table instead of a Grass instance,
			// so it is reported as an unknown member; anything else, such as nil, is reported as
			// indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}

		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isEffectStop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Grass obj = (MELRAVO.Game.Map.Grass)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isEffectStop");
			else
				LuaDLL.luaL_error(L, "attempt to index isEffectStop on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isEffectStop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_collisionLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Grass obj = (MELRAVO.Game.Map.Grass)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name collisionLayer");
			else
				LuaDLL.luaL_error(L, "attempt to index collisionLayer on a nil value");
		}

		LuaScriptMgr.Push(L, obj.collisionLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Grass obj = (MELRAVO.Game.Map.Grass)o;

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
		MELRAVO.Game.Map.Grass obj = (MELRAVO.Game.Map.Grass)o;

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
		MELRAVO.Game.Map.Grass obj = (MELRAVO.Game.Map.Grass)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}

		// The value sits in slot 3, after the object and the key; casting the Lua number to Int32
		// truncates toward zero, so 2.9 stores 2.
		obj.id = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isEffectStop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Grass obj = (MELRAVO.Game.Map.Grass)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isEffectStop");
			else
				LuaDLL.luaL_error(L, "attempt to index isEffectStop on a nil value");
		}

		// GetBoolean reads slot 3 as the new flag.
		obj.isEffectStop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_collisionLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.Grass obj = (MELRAVO.Game.Map.Grass)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name collisionLayer");
			else
				LuaDLL.luaL_error(L, "attempt to index collisionLayer on a nil value");
		}

		// Slot 3 must hold a UnityEngine.Transform, since collisionLayer is typed as a Transform
		// and not as a layer number.
		obj.collisionLayer = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ManuallUpdate(IntPtr L)
	{
		// There are two counted arguments: the Grass called with colon syntax and one number,
		// which is narrowed to float before ManuallUpdate runs.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.Grass obj = (MELRAVO.Game.Map.Grass)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Map.Grass");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ManuallUpdate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// as turns any value that is not a UnityEngine.Object into null, so two non-Unity values
		// both become null and compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == decides the result, so a destroyed Grass counts as equal to
		// another destroyed object.
		bool b = (obj1 == obj2);
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
