/*
 * Makes CANCLE_ACTION_TYPE readable from Lua scripts. The enums table pairs each member name with
 * a callback that pushes that member, and adds an IntToEnum entry that turns a Lua number into the
 * enum. Register passes the whole table to LuaScriptMgr.RegisterLib under the type's full dotted
 * name, so it has to run on a live Lua state before any script uses these names.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_CANCLE_ACTION_TYPEWrap
{
	public Zero_Game_Consts_CANCLE_ACTION_TYPEWrap() {}
				
	private static LuaMethod[] enums = new LuaMethod[]{
				new LuaMethod("任意行为", Get任意行为),
				new LuaMethod("任意技能", Get任意技能),
				new LuaMethod("被打断", Get被打断),
				new LuaMethod("被沉默", Get被沉默),
				new LuaMethod("被击晕", Get被击晕),
				new LuaMethod("绝对控制", Get绝对控制),
				new LuaMethod("IntToEnum", IntToEnum)};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.CANCLE_ACTION_TYPE", typeof(Zero.Game.Consts.CANCLE_ACTION_TYPE), enums);
	}


	/// <summary>
	/// Marked as a native callback so the Lua side can invoke this static method through a
	/// LuaCSFunction. It pushes one value and returns 1, the number of results Lua takes from the
	/// top of the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get任意行为(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_ACTION_TYPE.任意行为);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get任意技能(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_ACTION_TYPE.任意技能);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get被打断(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_ACTION_TYPE.被打断);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get被沉默(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_ACTION_TYPE.被沉默);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get被击晕(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_ACTION_TYPE.被击晕);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get绝对控制(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_ACTION_TYPE.绝对控制);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads stack slot 1 as a number. Negative input truncates toward zero, so -2.5 becomes
		// -2. The cast that follows never fails, so a value with no named member still comes back
		// as an enum.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Consts.CANCLE_ACTION_TYPE o = (Zero.Game.Consts.CANCLE_ACTION_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
