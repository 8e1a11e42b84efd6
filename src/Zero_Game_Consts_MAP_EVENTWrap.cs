/*
 * Publishes the MAP_EVENT enum to Lua under Zero.Game.Consts.MAP_EVENT. The enums table holds one
 * getter per member, from dungeon_start through custom, and each getter pushes its fixed enum
 * value. IntToEnum is also included, to turn a plain number back into a MAP_EVENT. Register passes
 * only this table to RegisterLib, with no field list and no base type.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_MAP_EVENTWrap
{
	public Zero_Game_Consts_MAP_EVENTWrap()
	{
	}

	/// <summary>
	/// The names here are the keys Lua scripts use, spelled exactly as the enum members they push,
	/// desory included.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("dungeon_start", Getdungeon_start),
		new LuaMethod("timeout", Gettimeout),
		new LuaMethod("time_tick", Gettime_tick),
		new LuaMethod("dead", Getdead),
		new LuaMethod("born", Getborn),
		new LuaMethod("attack", Getattack),
		new LuaMethod("attacked", Getattacked),
		new LuaMethod("desory", Getdesory),
		new LuaMethod("wave_all_dead", Getwave_all_dead),
		new LuaMethod("custom", Getcustom),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	// Register
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.MAP_EVENT", typeof(global::Zero.Game.Consts.MAP_EVENT), enums);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Getdungeon_start(IntPtr L)
	{
		// Each getter reads nothing from the stack and returns exactly one value.
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.dungeon_start);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Gettimeout(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.timeout);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Gettime_tick(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.time_tick);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Getdead(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.dead);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Getborn(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.born);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Getattack(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.attack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Getattacked(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.attacked);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Getdesory(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.desory);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Getwave_all_dead(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.wave_all_dead);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Getcustom(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.MAP_EVENT.custom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument, which gives enum value 0; fractions
		// truncate, so 3.8 becomes 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check that the number names a listed member, so an unlisted int still
		// becomes a MAP_EVENT holding that number.
		global::Zero.Game.Consts.MAP_EVENT o = (global::Zero.Game.Consts.MAP_EVENT)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
