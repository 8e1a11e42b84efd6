/*
 * Makes SKILL_POS_TYPE available to Lua scripts. The enums table maps each of the eight member
 * names to a getter that pushes that member, and adds IntToEnum for converting numbers. Register
 * passes the table and the enum type to LuaScriptMgr.RegisterLib, and it must run on a Lua state
 * before scripts read these names.
 */
using System;
using LuaInterface;
using Zero.Game.Consts;

public class Zero_Game_Consts_SKILL_POS_TYPEWrap
{
	/// <summary>
	/// Each key matches the member its getter pushes; for example, the key "自适应I" pairs with the
	/// getter that pushes SKILL_POS_TYPE.自适应I.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("固定点", new LuaCSFunction(Zero_Game_Consts_SKILL_POS_TYPEWrap.Get固定点)),
		new LuaMethod("施法者", new LuaCSFunction(Zero_Game_Consts_SKILL_POS_TYPEWrap.Get施法者)),
		new LuaMethod("目标", new LuaCSFunction(Zero_Game_Consts_SKILL_POS_TYPEWrap.Get目标)),
		new LuaMethod("施法者朝目标", new LuaCSFunction(Zero_Game_Consts_SKILL_POS_TYPEWrap.Get施法者朝目标)),
		new LuaMethod("目标朝施法者", new LuaCSFunction(Zero_Game_Consts_SKILL_POS_TYPEWrap.Get目标朝施法者)),
		new LuaMethod("自适应I", new LuaCSFunction(Zero_Game_Consts_SKILL_POS_TYPEWrap.Get自适应I)),
		new LuaMethod("目标背后", new LuaCSFunction(Zero_Game_Consts_SKILL_POS_TYPEWrap.Get目标背后)),
		new LuaMethod("目标静止", new LuaCSFunction(Zero_Game_Consts_SKILL_POS_TYPEWrap.Get目标静止)),
		new LuaMethod("IntToEnum", new LuaCSFunction(Zero_Game_Consts_SKILL_POS_TYPEWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		// Register can be called for each Lua state in turn, and every call shares the same static
		// table rather than building a new one.
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SKILL_POS_TYPE", typeof(SKILL_POS_TYPE), Zero_Game_Consts_SKILL_POS_TYPEWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get固定点(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_POS_TYPE.固定点);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get施法者(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_POS_TYPE.施法者);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_POS_TYPE.目标);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get施法者朝目标(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_POS_TYPE.施法者朝目标);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标朝施法者(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_POS_TYPE.目标朝施法者);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get自适应I(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_POS_TYPE.自适应I);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标背后(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_POS_TYPE.目标背后);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get目标静止(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_POS_TYPE.目标静止);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Arguments arrive as Lua doubles, so 5.99 becomes 5 before the plain cast to
		// SKILL_POS_TYPE.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		SKILL_POS_TYPE i = (SKILL_POS_TYPE)num;
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
