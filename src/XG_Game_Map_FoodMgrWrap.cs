/*
 * Binds FoodMgr to Lua. Scripts reach the manager through the static Instance field, read two
 * static root-name values, and read or replace the dontDestroyRandomFood list. They also call
 * methods that collect, add, remove, clear and fetch food objects. New always raises an error, so
 * Lua cannot construct a FoodMgr here. Every method callback reads the manager from stack index 1
 * and its arguments from index 2 on, and Lua numbers become int by truncation. Register must run
 * on the state before any of this is reachable.
 */
using System;
using LuaInterface;

public class XG_Game_Map_FoodMgrWrap
{
	public XG_Game_Map_FoodMgrWrap() {}

	private static Type classType = typeof(MELRAVO.Game.Map.FoodMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("CollectFixedFoods", CollectFixedFoods),
			new LuaMethod("CollectFoodZones", CollectFoodZones),
			new LuaMethod("AddFixedFood", AddFixedFood),
			new LuaMethod("AddRandomFoods", AddRandomFoods),
			new LuaMethod("RemoveFood", RemoveFood),
			new LuaMethod("ClearFoods", ClearFoods),
			new LuaMethod("GetFood", GetFood),
			new LuaMethod("New", _CreateXG_Game_Map_FoodMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Only dontDestroyRandomFood has a setter. The two root names and Instance are read-only
		// from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("FoodZonesRootName", get_FoodZonesRootName, null),
			new LuaField("FixedFoodRootName", get_FixedFoodRootName, null),
			new LuaField("dontDestroyRandomFood", get_dontDestroyRandomFood, set_dontDestroyRandomFood),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Map.FoodMgr", typeof(MELRAVO.Game.Map.FoodMgr), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateXG_Game_Map_FoodMgr(IntPtr L)
    {
        // New always raises a Lua error. The return only completes the method.
        LuaDLL.luaL_error(L, "MELRAVO.Game.Map.FoodMgr class does not have a constructor function");
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FoodZonesRootName(IntPtr L)
	{
		// This is a static value, so no object argument is read and the value is pushed as is.
		LuaScriptMgr.Push(L, MELRAVO.Game.Map.FoodMgr.FoodZonesRootName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FixedFoodRootName(IntPtr L)
	{
		LuaScriptMgr.Push(L, MELRAVO.Game.Map.FoodMgr.FixedFoodRootName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dontDestroyRandomFood(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)o;

		// A null manager at index 1 raises the table or nil message before the field is read.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name dontDestroyRandomFood");
			else
				LuaDLL.luaL_error(L, "attempt to index dontDestroyRandomFood on a nil value");
		}

		// The list goes back to Lua through PushObject, the generic object path.
		LuaScriptMgr.PushObject(L, obj.dontDestroyRandomFood);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, MELRAVO.Game.Map.FoodMgr.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dontDestroyRandomFood(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name dontDestroyRandomFood");
			else
				LuaDLL.luaL_error(L, "attempt to index dontDestroyRandomFood on a nil value");
		}

		// The value at index 3 must convert through GetNetObject to List<GameObject>, and it then
		// replaces the field's previous list.
		obj.dontDestroyRandomFood = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.FoodMgr");
		obj.Init();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CollectFixedFoods(IntPtr L)
	{
		// Two arguments are required: the manager, then a GameObject that GetUnityObject reads
		// from index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.FoodMgr");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.CollectFixedFoods(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CollectFoodZones(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.FoodMgr");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.CollectFoodZones(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFixedFood(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.FoodMgr");
		// The food number is truncated toward zero, so passing 3.7 calls AddFixedFood(3).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.AddFixedFood(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRandomFoods(IntPtr L)
	{
		// The overload is chosen by argument count, including the manager. For example,
		// manager:AddRandomFoods({1, 2, 3}) gives 2 and passes an int array, while
		// manager:AddRandomFoods(5, 10) gives 3 and passes two ints.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.FoodMgr");
			int[] arg0 = LuaScriptMgr.GetArrayNumber<int>(L, 2);
			obj.AddRandomFoods(arg0);
			return 0;
		}
		else if (count == 3)
		{
			MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.FoodMgr");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.AddRandomFoods(arg0, arg1);
			return 0;
		}

		// Any other count raises a Lua error, for example a call with only the manager (count 1)
		// or with four values.
		LuaDLL.luaL_error(L, "invalid arguments to method: MELRAVO.Game.Map.FoodMgr.AddRandomFoods");
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveFood(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.FoodMgr");
		// The argument at index 2 is truncated to int before the call.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveFood(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearFoods(IntPtr L)
	{
		// ClearFoods takes only the manager itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.FoodMgr");
		obj.ClearFoods();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFood(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.FoodMgr obj = (MELRAVO.Game.Map.FoodMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.FoodMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The GameObject returned by GetFood is pushed as the single result.
		UnityEngine.GameObject o = obj.GetFood(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
