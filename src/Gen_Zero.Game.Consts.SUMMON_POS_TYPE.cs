/*
 * Exposes the SUMMON_POS_TYPE enum to Lua as Zero.Game.Consts.SUMMON_POS_TYPE. Register passes the
 * enums table to RegisterLib, and each getter pushes one member. IntToEnum converts a Lua number
 * back into the enum.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_SUMMON_POS_TYPEWrap
{
	public Zero_Game_Consts_SUMMON_POS_TYPEWrap() {}

	/// <summary>
	/// Lua names map to getters one to one, so the enum and this table must change together.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[] {
		new LuaMethod("施法者", Get施法者),
		new LuaMethod("目标", Get目标),
		new LuaMethod("目标静止", Get目标静止),
		new LuaMethod("施法者偏移", Get施法者偏移),
		new LuaMethod("目标偏移", Get目标偏移),
		new LuaMethod("IntToEnum", IntToEnum),
   	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SUMMON_POS_TYPE", typeof(Zero.Game.Consts.SUMMON_POS_TYPE), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get施法者(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SUMMON_POS_TYPE.施法者);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SUMMON_POS_TYPE.目标);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标静止(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SUMMON_POS_TYPE.目标静止);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get施法者偏移(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SUMMON_POS_TYPE.施法者偏移);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标偏移(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SUMMON_POS_TYPE.目标偏移);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads 0 when argument 1 is not a number, and the int cast drops any
		// fraction, so 3.5 becomes 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// No membership check is made, so an out-of-range int such as 42 still yields a
		// SUMMON_POS_TYPE value.
		Zero.Game.Consts.SUMMON_POS_TYPE o = (Zero.Game.Consts.SUMMON_POS_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
