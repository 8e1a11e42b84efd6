/*
 * Publishes the WARNING_TYPE enum's two members to Lua as Zero.Game.Consts.WARNING_TYPE through
 * RegisterLib, with IntToEnum mapping Lua numbers back onto the enum.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_WARNING_TYPEWrap
{
	public Zero_Game_Consts_WARNING_TYPEWrap() {}

	/// <summary>
	/// Names here are the keys Lua uses, and each name needs a matching getter.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[] {
		new LuaMethod("圆形", Get圆形),
		new LuaMethod("矩形包括扇形", Get矩形包括扇形),
		new LuaMethod("IntToEnum", IntToEnum),
   	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.WARNING_TYPE", typeof(Zero.Game.Consts.WARNING_TYPE), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get圆形(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.WARNING_TYPE.圆形);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get矩形包括扇形(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.WARNING_TYPE.矩形包括扇形);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-numeric argument becomes 0, and fractions are dropped, so 1.6 becomes 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check that the int matches a defined member.
		Zero.Game.Consts.WARNING_TYPE o = (Zero.Game.Consts.WARNING_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
