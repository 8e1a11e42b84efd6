/*
 * Exposes the six SKILL_ATT_TYPE members to Lua. Register installs the name-to-callback table,
 * each getter leaves exactly one enum value on the Lua stack, and IntToEnum maps any script number
 * onto the enum type.
 */
using System;
using LuaInterface;
using Zero.Game.Consts;

public class Zero_Game_Consts_SKILL_ATT_TYPEWrap
{
	/// <summary>
	/// The six getters and IntToEnum make seven entries. A new SKILL_ATT_TYPE member must be added
	/// here and given a getter before Lua can reach it.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("物理攻击", new LuaCSFunction(Zero_Game_Consts_SKILL_ATT_TYPEWrap.Get物理攻击)),
		new LuaMethod("魔法攻击", new LuaCSFunction(Zero_Game_Consts_SKILL_ATT_TYPEWrap.Get魔法攻击)),
		new LuaMethod("最大血量百分比", new LuaCSFunction(Zero_Game_Consts_SKILL_ATT_TYPEWrap.Get最大血量百分比)),
		new LuaMethod("当前血量百分比", new LuaCSFunction(Zero_Game_Consts_SKILL_ATT_TYPEWrap.Get当前血量百分比)),
		new LuaMethod("最大魔法百分比", new LuaCSFunction(Zero_Game_Consts_SKILL_ATT_TYPEWrap.Get最大魔法百分比)),
		new LuaMethod("当前魔法百分比", new LuaCSFunction(Zero_Game_Consts_SKILL_ATT_TYPEWrap.Get当前魔法百分比)),
		new LuaMethod("IntToEnum", new LuaCSFunction(Zero_Game_Consts_SKILL_ATT_TYPEWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SKILL_ATT_TYPE", typeof(SKILL_ATT_TYPE), Zero_Game_Consts_SKILL_ATT_TYPEWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get物理攻击(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_ATT_TYPE.物理攻击);
		// Lua takes the returned count as the number of results, which matches the single pushed
		// enum value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get魔法攻击(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_ATT_TYPE.魔法攻击);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get最大血量百分比(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_ATT_TYPE.最大血量百分比);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get当前血量百分比(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_ATT_TYPE.当前血量百分比);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get最大魔法百分比(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_ATT_TYPE.最大魔法百分比);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get当前魔法百分比(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_ATT_TYPE.当前魔法百分比);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// For example, 4.0 gives 4 and -0.9 gives 0, because the int cast truncates toward zero.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		SKILL_ATT_TYPE i = (SKILL_ATT_TYPE)num;
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
