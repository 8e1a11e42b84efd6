/*
 * Binds the SHAKE_TYPE enum into Lua through four member getters and IntToEnum, all registered in
 * one call to LuaScriptMgr.RegisterLib.
 */
using System;
using LuaInterface;
using Zero.Game.Consts;

public class Zero_Game_Consts_SHAKE_TYPEWrap
{
	/// <summary>
	/// The Lua keys are the C# member names unchanged, so renaming a member means renaming its key
	/// and its getter here too.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("不震动", new LuaCSFunction(Zero_Game_Consts_SHAKE_TYPEWrap.Get不震动)),
		new LuaMethod("横向", new LuaCSFunction(Zero_Game_Consts_SHAKE_TYPEWrap.Get横向)),
		new LuaMethod("纵向", new LuaCSFunction(Zero_Game_Consts_SHAKE_TYPEWrap.Get纵向)),
		new LuaMethod("全方位", new LuaCSFunction(Zero_Game_Consts_SHAKE_TYPEWrap.Get全方位)),
		new LuaMethod("IntToEnum", new LuaCSFunction(Zero_Game_Consts_SHAKE_TYPEWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SHAKE_TYPE", typeof(SHAKE_TYPE), Zero_Game_Consts_SHAKE_TYPEWrap.enums);
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as reachable from native Lua as a C function, which
	/// ahead-of-time builds need for static callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get不震动(IntPtr L)
	{
		LuaScriptMgr.Push(L, SHAKE_TYPE.不震动);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get横向(IntPtr L)
	{
		LuaScriptMgr.Push(L, SHAKE_TYPE.横向);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get纵向(IntPtr L)
	{
		LuaScriptMgr.Push(L, SHAKE_TYPE.纵向);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get全方位(IntPtr L)
	{
		LuaScriptMgr.Push(L, SHAKE_TYPE.全方位);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A missing or non-number first argument reads as 0, which gives a SHAKE_TYPE with value
		// 0.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		SHAKE_TYPE i = (SHAKE_TYPE)num;
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
