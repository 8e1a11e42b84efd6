/*
 * Makes the PROGRESS_STATE enum readable from Lua. Register publishes the table of getter
 * callbacks under "Zero.Game.Consts.PROGRESS_STATE", each getter pushes one member, and IntToEnum
 * converts a script number back into the enum.
 */
using System;
using LuaInterface;
using Zero.Game.Consts;

public class Zero_Game_Consts_PROGRESS_STATEWrap
{
	/// <summary>
	/// The four getters and IntToEnum share one Lua table, so a script reads the states and
	/// converts numbers from the same place.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("ES_IDLE", new LuaCSFunction(Zero_Game_Consts_PROGRESS_STATEWrap.GetES_IDLE)),
		new LuaMethod("ES_WAITING", new LuaCSFunction(Zero_Game_Consts_PROGRESS_STATEWrap.GetES_WAITING)),
		new LuaMethod("ES_EXECUTED", new LuaCSFunction(Zero_Game_Consts_PROGRESS_STATEWrap.GetES_EXECUTED)),
		new LuaMethod("ES_FINISHED", new LuaCSFunction(Zero_Game_Consts_PROGRESS_STATEWrap.GetES_FINISHED)),
		new LuaMethod("IntToEnum", new LuaCSFunction(Zero_Game_Consts_PROGRESS_STATEWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.PROGRESS_STATE", typeof(PROGRESS_STATE), Zero_Game_Consts_PROGRESS_STATEWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetES_IDLE(IntPtr L)
	{
		LuaScriptMgr.Push(L, PROGRESS_STATE.ES_IDLE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetES_WAITING(IntPtr L)
	{
		LuaScriptMgr.Push(L, PROGRESS_STATE.ES_WAITING);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetES_EXECUTED(IntPtr L)
	{
		LuaScriptMgr.Push(L, PROGRESS_STATE.ES_EXECUTED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetES_FINISHED(IntPtr L)
	{
		LuaScriptMgr.Push(L, PROGRESS_STATE.ES_FINISHED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Lua numbers are doubles and the int cast drops any fraction, so 2.5 yields 2. The enum
		// cast then keeps whatever int results, whether a member has that value or not.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		PROGRESS_STATE i = (PROGRESS_STATE)num;
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
