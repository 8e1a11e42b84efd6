/*
 * Gives Lua access to SKILL_DAMAGE_TYPE. Register installs the static enums table, whose four
 * getters each push a single member, and IntToEnum casts a script number to the enum.
 */
using System;
using LuaInterface;
using Zero.Game.Consts;

public class Zero_Game_Consts_SKILL_DAMAGE_TYPEWrap
{
	/// <summary>
	/// The table is static and built once per process, so every Lua state that Register is called
	/// on receives the same callback delegates.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("物理", new LuaCSFunction(Zero_Game_Consts_SKILL_DAMAGE_TYPEWrap.Get物理)),
		new LuaMethod("魔法", new LuaCSFunction(Zero_Game_Consts_SKILL_DAMAGE_TYPEWrap.Get魔法)),
		new LuaMethod("真实物理伤害", new LuaCSFunction(Zero_Game_Consts_SKILL_DAMAGE_TYPEWrap.Get真实物理伤害)),
		new LuaMethod("真实魔法伤害", new LuaCSFunction(Zero_Game_Consts_SKILL_DAMAGE_TYPEWrap.Get真实魔法伤害)),
		new LuaMethod("IntToEnum", new LuaCSFunction(Zero_Game_Consts_SKILL_DAMAGE_TYPEWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SKILL_DAMAGE_TYPE", typeof(SKILL_DAMAGE_TYPE), Zero_Game_Consts_SKILL_DAMAGE_TYPEWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get物理(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_DAMAGE_TYPE.物理);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get魔法(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_DAMAGE_TYPE.魔法);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get真实物理伤害(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_DAMAGE_TYPE.真实物理伤害);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get真实魔法伤害(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_DAMAGE_TYPE.真实魔法伤害);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The first stack slot holds the script's argument and its fraction is dropped, so 1.2 and
		// 1.8 both map to 1. The enum cast then keeps that int whether or not a member has it.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		SKILL_DAMAGE_TYPE i = (SKILL_DAMAGE_TYPE)num;
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
