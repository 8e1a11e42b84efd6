/*
 * Exposes the Zero.Game.Role.ACType enum to Lua in the same shape as the other enum wrappers.
 * Register passes the static enums table to LuaScriptMgr.RegisterLib, each getter pushes one
 * member, and IntToEnum casts a Lua number to the enum.
 */
using System;
using LuaInterface;

public class Zero_Game_Role_ACTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("City", GetCity),
		new LuaMethod("Show", GetShow),
		new LuaMethod("Battle", GetBattle),
		new LuaMethod("Login", GetLogin),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.ACType", typeof(Zero.Game.Role.ACType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.ACType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCity(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.ACType.City);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShow(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.ACType.Show);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattle(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.ACType.Battle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLogin(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.ACType.Login);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number is truncated to int, so 3.5 becomes 3, and a non-numeric argument reads as 0.
		// It is cast without any range check, so an integer outside the named members still
		// produces an ACType value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Role.ACType o = (Zero.Game.Role.ACType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
