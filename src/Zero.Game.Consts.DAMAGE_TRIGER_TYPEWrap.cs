/*
 * Gives Lua access to the three DAMAGE_TRIGER_TYPE members by name, plus an IntToEnum converter.
 * Register installs the enums table as a library under the type's full dotted name.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_DAMAGE_TRIGER_TYPEWrap
{
	public Zero_Game_Consts_DAMAGE_TRIGER_TYPEWrap() {}
				
	private static LuaMethod[] enums = new LuaMethod[]{
				new LuaMethod("触发伤害和BUFF", Get触发伤害和BUFF),
				new LuaMethod("只触发伤害", Get只触发伤害),
				new LuaMethod("只触发BUFF", Get只触发BUFF),
				new LuaMethod("IntToEnum", IntToEnum)};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.DAMAGE_TRIGER_TYPE", typeof(Zero.Game.Consts.DAMAGE_TRIGER_TYPE), enums);
	}


	/// <summary>
	/// Pushes a constant member and returns 1, the single result Lua receives.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get触发伤害和BUFF(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TRIGER_TYPE.触发伤害和BUFF);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get只触发伤害(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TRIGER_TYPE.只触发伤害);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get只触发BUFF(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TRIGER_TYPE.只触发BUFF);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads only argument 1, truncating fractions, so 1.5 gives 1. The enum cast does not
		// check for named members.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Consts.DAMAGE_TRIGER_TYPE o = (Zero.Game.Consts.DAMAGE_TRIGER_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
