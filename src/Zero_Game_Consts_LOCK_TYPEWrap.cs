/*
 * Exposes the LOCK_TYPE enum to Lua as a library of functions: each member name maps to a getter
 * that pushes that enum value, and IntToEnum turns a number back into the enum.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_LOCK_TYPEWrap
{
	public Zero_Game_Consts_LOCK_TYPEWrap()
	{
	}

	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("无锁定", Get无锁定),
		new LuaMethod("自动锁定", Get自动锁定),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	// Register
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.LOCK_TYPE", typeof(global::Zero.Game.Consts.LOCK_TYPE), enums);
	}

	//无锁定
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Get无锁定(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LOCK_TYPE.无锁定);
		return 1;
	}

	//自动锁定
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Get自动锁定(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LOCK_TYPE.自动锁定);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-numeric argument reads as 0 through lua_tonumber. The cast truncates, so 1.7
		// becomes 1, and any int, listed or not, becomes a LOCK_TYPE.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		global::Zero.Game.Consts.LOCK_TYPE o = (global::Zero.Game.Consts.LOCK_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
