/*
 * Exposes DO_TYPE to Lua. Register passes RegisterLib the library name, the enum's Type and the
 * enums table. Lua code can then read each member by its C# name, or call IntToEnum to turn an
 * integer back into a DO_TYPE. Every callback here only pushes a value and returns the result
 * count, so the wrappers carry no state of their own beyond the static table.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_DO_TYPEWrap
{
	public Zero_Game_Consts_DO_TYPEWrap() {}
				
	/// <summary>
	/// Keys must match the member names character for character, since Lua looks them up by string.
	/// IntToEnum shares the key space with the members, so a member with that name would clash with
	/// it.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]{
				new LuaMethod("c_mon", Getc_mon),
				new LuaMethod("c_rand_mon", Getc_rand_mon),
				new LuaMethod("c_rand_mon_pos", Getc_rand_mon_pos),
				new LuaMethod("c_npc", Getc_npc),
				new LuaMethod("c_fly", Getc_fly),
				new LuaMethod("c_collect", Getc_collect),
				new LuaMethod("c_jump", Getc_jump),
				new LuaMethod("d_stop", Getd_stop),
				new LuaMethod("custom", Getcustom),
				new LuaMethod("IntToEnum", IntToEnum)};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.DO_TYPE", typeof(Zero.Game.Consts.DO_TYPE), enums);
	}


	/// <summary>
	/// The callback ignores any Lua arguments, pushes one fixed member and returns 1 so Lua takes
	/// that single value as the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getc_mon(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DO_TYPE.c_mon);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getc_rand_mon(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DO_TYPE.c_rand_mon);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getc_rand_mon_pos(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DO_TYPE.c_rand_mon_pos);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getc_npc(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DO_TYPE.c_npc);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getc_fly(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DO_TYPE.c_fly);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getc_collect(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DO_TYPE.c_collect);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getc_jump(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DO_TYPE.c_jump);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getd_stop(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DO_TYPE.d_stop);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Getcustom(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DO_TYPE.custom);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The number is truncated to an int, so 7.3 becomes 7. A non-numeric argument reads as 0
		// under the Lua C API. The cast below then yields that int as a DO_TYPE, whether or not a
		// member carries that value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Consts.DO_TYPE o = (Zero.Game.Consts.DO_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
