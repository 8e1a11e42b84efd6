/*
 * Exposes the MOVE_TYPE enum to Lua as a library table whose STAND, WALK and RUN entries push the
 * matching enum value, plus an IntToEnum converter for raw integers.
 */
using System;
using LuaInterface;

public class Zero_Game_Role_MOVE_TYPEWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("STAND", GetSTAND),
		new LuaMethod("WALK", GetWALK),
		new LuaMethod("RUN", GetRUN),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.MOVE_TYPE", typeof(Zero.Game.Role.MOVE_TYPE), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSTAND(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.MOVE_TYPE.STAND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWALK(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.MOVE_TYPE.WALK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRUN(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.MOVE_TYPE.RUN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number argument reads as 0 and a fraction is truncated, so 1.9 becomes 1; no range
		// check follows, so 7 yields an unnamed MOVE_TYPE value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Role.MOVE_TYPE o = (Zero.Game.Role.MOVE_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
