/*
 * Publishes SELTARGET_TYPE to Lua scripts. The enums table binds each member name, spelled as in
 * C#, to a getter that pushes that member, and Register hands the table to
 * LuaScriptMgr.RegisterLib under the enum's full dotted name.
 */
using System;
using LuaInterface;
using Zero.Game.Consts;

public class Zero_Game_Consts_SELTARGET_TYPEWrap
{
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("目标与坐标", new LuaCSFunction(Zero_Game_Consts_SELTARGET_TYPEWrap.Get目标与坐标)),
		new LuaMethod("仅目标", new LuaCSFunction(Zero_Game_Consts_SELTARGET_TYPEWrap.Get仅目标)),
		new LuaMethod("仅坐标", new LuaCSFunction(Zero_Game_Consts_SELTARGET_TYPEWrap.Get仅坐标)),
		new LuaMethod("目标坐标与随机坐标", new LuaCSFunction(Zero_Game_Consts_SELTARGET_TYPEWrap.Get目标坐标与随机坐标)),
		new LuaMethod("IntToEnum", new LuaCSFunction(Zero_Game_Consts_SELTARGET_TYPEWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SELTARGET_TYPE", typeof(SELTARGET_TYPE), Zero_Game_Consts_SELTARGET_TYPEWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标与坐标(IntPtr L)
	{
		LuaScriptMgr.Push(L, SELTARGET_TYPE.目标与坐标);
		// Returning 1 reports the one value just pushed as this callback's only Lua result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get仅目标(IntPtr L)
	{
		LuaScriptMgr.Push(L, SELTARGET_TYPE.仅目标);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get仅坐标(IntPtr L)
	{
		LuaScriptMgr.Push(L, SELTARGET_TYPE.仅坐标);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标坐标与随机坐标(IntPtr L)
	{
		LuaScriptMgr.Push(L, SELTARGET_TYPE.目标坐标与随机坐标);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads the first Lua argument, so 1.9 truncates to 1. The following cast yields the
		// member with value 1 if one exists, and otherwise a bare SELTARGET_TYPE holding 1.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		SELTARGET_TYPE i = (SELTARGET_TYPE)num;
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
