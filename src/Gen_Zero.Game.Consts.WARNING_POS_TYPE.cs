/*
 * Exposes the WARNING_POS_TYPE enum to Lua as Zero.Game.Consts.WARNING_POS_TYPE. RegisterLib binds
 * the three member getters and IntToEnum, and each getter pushes its member and reports one
 * result.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_WARNING_POS_TYPEWrap
{
	public Zero_Game_Consts_WARNING_POS_TYPEWrap() {}

	/// <summary>
	/// Lua can only reach members listed here, one getter per name.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[] {
		new LuaMethod("施法者", Get施法者),
		new LuaMethod("目标", Get目标),
		new LuaMethod("施法者朝目标", Get施法者朝目标),
		new LuaMethod("IntToEnum", IntToEnum),
   	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.WARNING_POS_TYPE", typeof(Zero.Game.Consts.WARNING_POS_TYPE), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get施法者(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.WARNING_POS_TYPE.施法者);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.WARNING_POS_TYPE.目标);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get施法者朝目标(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.WARNING_POS_TYPE.施法者朝目标);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for non-numbers, and the int cast truncates, so 2.4 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast performs no range check, so 10 yields a value that no member names.
		Zero.Game.Consts.WARNING_POS_TYPE o = (Zero.Game.Consts.WARNING_POS_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
