/*
 * Exposes the two SKILL_EDIT_TYPE members and an IntToEnum converter to Lua, all registered
 * together by Register in one call.
 */
using System;
using LuaInterface;
using Zero.Game.Consts;

public class Zero_Game_Consts_SKILL_EDIT_TYPEWrap
{
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("普通", new LuaCSFunction(Zero_Game_Consts_SKILL_EDIT_TYPEWrap.Get普通)),
		new LuaMethod("连击", new LuaCSFunction(Zero_Game_Consts_SKILL_EDIT_TYPEWrap.Get连击)),
		new LuaMethod("IntToEnum", new LuaCSFunction(Zero_Game_Consts_SKILL_EDIT_TYPEWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SKILL_EDIT_TYPE", typeof(SKILL_EDIT_TYPE), Zero_Game_Consts_SKILL_EDIT_TYPEWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get普通(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_EDIT_TYPE.普通);
		// The count 1 must match the number of values pushed, here the single enum member.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get连击(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_EDIT_TYPE.连击);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Any number converts, so 7 yields a SKILL_EDIT_TYPE holding 7 even if no member has that
		// value.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		SKILL_EDIT_TYPE i = (SKILL_EDIT_TYPE)num;
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
