/*
 * Exposes the SKILL_TYPE enum to Lua under the library name Zero.Game.Consts.SKILL_TYPE. Register
 * hands the enums table to LuaScriptMgr.RegisterLib, which binds each Lua name to a callback that
 * pushes one enum value. IntToEnum goes the other way and turns a Lua number into the enum.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_SKILL_TYPEWrap
{
	public Zero_Game_Consts_SKILL_TYPEWrap() {}

	/// <summary>
	/// Each enum member gets one entry here and a matching getter below, so a member added to
	/// SKILL_TYPE stays invisible to Lua until both are added.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[] {
		new LuaMethod("普攻", Get普攻),
		new LuaMethod("位移技能", Get位移技能),
		new LuaMethod("主动技能", Get主动技能),
		new LuaMethod("被动", Get被动),
		new LuaMethod("生活技能", Get生活技能),
		new LuaMethod("装备特技", Get装备特技),
		new LuaMethod("IntToEnum", IntToEnum),
   	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SKILL_TYPE", typeof(Zero.Game.Consts.SKILL_TYPE), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get普攻(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SKILL_TYPE.普攻);
		// Returning 1 tells Lua the callback left one result on its stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get位移技能(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SKILL_TYPE.位移技能);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get主动技能(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SKILL_TYPE.主动技能);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get被动(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SKILL_TYPE.被动);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get生活技能(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SKILL_TYPE.生活技能);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get装备特技(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.SKILL_TYPE.装备特技);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument, and the int cast truncates toward
		// zero, so 2.9 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does no range check: any int, such as 99, becomes a SKILL_TYPE value whether or
		// not a member has that number.
		Zero.Game.Consts.SKILL_TYPE o = (Zero.Game.Consts.SKILL_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
