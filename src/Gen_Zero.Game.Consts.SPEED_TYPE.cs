/*
 * Publishes the two SPEED_TYPE members to Lua as Zero.Game.Consts.SPEED_TYPE through RegisterLib,
 * plus IntToEnum for converting numbers back into the enum.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_SPEED_TYPEWrap
{
	public Zero_Game_Consts_SPEED_TYPEWrap() {}

	private static LuaMethod[] enums = new LuaMethod[] {
		new LuaMethod("普通", Get普通),
		new LuaMethod("延迟", Get延迟),
		new LuaMethod("IntToEnum", IntToEnum),
   	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SPEED_TYPE", typeof(Zero.Game.Consts.SPEED_TYPE), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get普通(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SPEED_TYPE.普通);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get延迟(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SPEED_TYPE.延迟);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-numeric argument reads as 0, and fractions truncate, so 1.7 becomes 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast accepts any int, including numbers that no member has.
		Zero.Game.Consts.SPEED_TYPE o = (Zero.Game.Consts.SPEED_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
