/*
 * Exposes the TARGETSEL_POS_TYPE enum's two members to Lua as Zero.Game.Consts.TARGETSEL_POS_TYPE,
 * with IntToEnum for converting numbers back.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_TARGETSEL_POS_TYPEWrap
{
	public Zero_Game_Consts_TARGETSEL_POS_TYPEWrap() {}

	/// <summary>
	/// Each name maps to one getter, so a new enum member needs an entry here too.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[] {
		new LuaMethod("施法者", Get施法者),
		new LuaMethod("目标", Get目标),
		new LuaMethod("IntToEnum", IntToEnum),
   	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.TARGETSEL_POS_TYPE", typeof(Zero.Game.Consts.TARGETSEL_POS_TYPE), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get施法者(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.TARGETSEL_POS_TYPE.施法者);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.TARGETSEL_POS_TYPE.目标);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-numeric argument reads as 0, and the cast truncates 1.9 to 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Any int is accepted, even one outside the defined members.
		Zero.Game.Consts.TARGETSEL_POS_TYPE o = (Zero.Game.Consts.TARGETSEL_POS_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
