/*
 * Publishes SKILL_SPECIAL_STATE to Lua. Each of the five getters pushes one member onto the Lua
 * stack and returns one result, IntToEnum turns a number into the enum type, and Register installs
 * all six callbacks under the enum's dotted name.
 */
using System;
using LuaInterface;
using Zero.Game.Consts;

public class Zero_Game_Consts_SKILL_SPECIAL_STATEWrap
{
	/// <summary>
	/// Each key is the C# member name tied to the getter below that pushes it. IntToEnum is the
	/// only entry that reads an argument.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("忽略碰撞", new LuaCSFunction(Zero_Game_Consts_SKILL_SPECIAL_STATEWrap.Get忽略碰撞)),
		new LuaMethod("无法被命中", new LuaCSFunction(Zero_Game_Consts_SKILL_SPECIAL_STATEWrap.Get无法被命中)),
		new LuaMethod("隐藏额外信息", new LuaCSFunction(Zero_Game_Consts_SKILL_SPECIAL_STATEWrap.Get隐藏额外信息)),
		new LuaMethod("显示武器", new LuaCSFunction(Zero_Game_Consts_SKILL_SPECIAL_STATEWrap.Get显示武器)),
		new LuaMethod("采集完成", new LuaCSFunction(Zero_Game_Consts_SKILL_SPECIAL_STATEWrap.Get采集完成)),
		new LuaMethod("IntToEnum", new LuaCSFunction(Zero_Game_Consts_SKILL_SPECIAL_STATEWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SKILL_SPECIAL_STATE", typeof(SKILL_SPECIAL_STATE), Zero_Game_Consts_SKILL_SPECIAL_STATEWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get忽略碰撞(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_SPECIAL_STATE.忽略碰撞);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get无法被命中(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_SPECIAL_STATE.无法被命中);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get隐藏额外信息(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_SPECIAL_STATE.隐藏额外信息);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get显示武器(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_SPECIAL_STATE.显示武器);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get采集完成(IntPtr L)
	{
		LuaScriptMgr.Push(L, SKILL_SPECIAL_STATE.采集完成);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Lua passes the number at stack index 1, and a fraction such as 3.4 truncates to 3. A
		// value Lua cannot convert to a number, such as nil, gives 0.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		SKILL_SPECIAL_STATE i = (SKILL_SPECIAL_STATE)num;
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
