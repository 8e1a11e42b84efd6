/*
 * Makes DAMAGE_TYPE available to Lua scripts under its full dotted name. The enums table maps each
 * member name, including the AOE_ ones exactly as written, to a getter that pushes that member.
 * IntToEnum turns a Lua number into the enum.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_DAMAGE_TYPEWrap
{
	public Zero_Game_Consts_DAMAGE_TYPEWrap() {}
				
	private static LuaMethod[] enums = new LuaMethod[]{
				new LuaMethod("单体", Get单体),
				new LuaMethod("AOE_圆形", GetAOE_圆形),
				new LuaMethod("AOE_矩形", GetAOE_矩形),
				new LuaMethod("AOE_扇形", GetAOE_扇形),
				new LuaMethod("IntToEnum", IntToEnum)};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.DAMAGE_TYPE", typeof(Zero.Game.Consts.DAMAGE_TYPE), enums);
	}


	/// <summary>
	/// Native-callable getter: it pushes the member and reports one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get单体(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TYPE.单体);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAOE_圆形(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TYPE.AOE_圆形);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAOE_矩形(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TYPE.AOE_矩形);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAOE_扇形(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TYPE.AOE_扇形);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Truncates the first argument toward zero before the enum cast, so -0.5 gives 0. Any int
		// is accepted, not only the values of the named members.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Consts.DAMAGE_TYPE o = (Zero.Game.Consts.DAMAGE_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
