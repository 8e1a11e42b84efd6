/*
 * Binds DAMAGE_SPECIAL_TYPE into Lua so scripts can use its members by name. The enums table lists
 * one push callback per member plus IntToEnum, and Register attaches that table under the type's
 * full dotted name through LuaScriptMgr.RegisterLib. Calls flow only from Lua into C#: each
 * callback writes its result onto the Lua stack and returns how many values it left there.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_DAMAGE_SPECIAL_TYPEWrap
{
	public Zero_Game_Consts_DAMAGE_SPECIAL_TYPEWrap() {}
				
	/// <summary>
	/// One entry per member, in the same order as the getters below, with IntToEnum last. A member
	/// added to the enum stays invisible to Lua until it gets an entry here.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]{
				new LuaMethod("减血", Get减血),
				new LuaMethod("加血", Get加血),
				new LuaMethod("减魔法", Get减魔法),
				new LuaMethod("加魔法", Get加魔法),
				new LuaMethod("减怒气", Get减怒气),
				new LuaMethod("加怒气", Get加怒气),
				new LuaMethod("吸血", Get吸血),
				new LuaMethod("吸蓝", Get吸蓝),
				new LuaMethod("IntToEnum", IntToEnum)};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.DAMAGE_SPECIAL_TYPE", typeof(Zero.Game.Consts.DAMAGE_SPECIAL_TYPE), enums);
	}


	/// <summary>
	/// The attribute lets this static method be handed to native Lua code as a LuaCSFunction
	/// callback. It ignores its arguments and always pushes the same member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get减血(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_SPECIAL_TYPE.减血);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get加血(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_SPECIAL_TYPE.加血);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get减魔法(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_SPECIAL_TYPE.减魔法);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get加魔法(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_SPECIAL_TYPE.加魔法);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get减怒气(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_SPECIAL_TYPE.减怒气);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get加怒气(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_SPECIAL_TYPE.加怒气);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get吸血(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_SPECIAL_TYPE.吸血);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get吸蓝(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_SPECIAL_TYPE.吸蓝);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The double from Lua becomes an int by truncation, for example 5.99 to 5. Nothing checks
		// the int against the eight named members, so a value such as 42 is pushed as an unnamed
		// enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Consts.DAMAGE_SPECIAL_TYPE o = (Zero.Game.Consts.DAMAGE_SPECIAL_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
