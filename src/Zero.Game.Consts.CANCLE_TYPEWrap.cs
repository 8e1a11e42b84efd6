/*
 * Publishes CANCLE_TYPE to Lua as a library named after its full C# path. Each table entry pairs a
 * member name, used unchanged as the Lua key, with a getter that pushes the matching value.
 * IntToEnum converts in the other direction, from a plain Lua number to the enum. Register must be
 * called with the target Lua state before scripts reference the library.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_CANCLE_TYPEWrap
{
	public Zero_Game_Consts_CANCLE_TYPEWrap() {}
				
	/// <summary>
	/// Entry names are the exact keys Lua code uses. Renaming an enum member means updating both
	/// the string and the getter here, or Lua keeps the old key.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]{
				new LuaMethod("任意行为取消", Get任意行为取消),
				new LuaMethod("任意技能取消", Get任意技能取消),
				new LuaMethod("被打断取消", Get被打断取消),
				new LuaMethod("被沉默取消", Get被沉默取消),
				new LuaMethod("被击晕取消", Get被击晕取消),
				new LuaMethod("绝对抵抗", Get绝对抵抗),
				new LuaMethod("无法取消", Get无法取消),
				new LuaMethod("IntToEnum", IntToEnum)};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.CANCLE_TYPE", typeof(Zero.Game.Consts.CANCLE_TYPE), enums);
	}


	/// <summary>
	/// Returning 1 tells Lua that one result, the value just pushed, is on the stack. Returning 0
	/// instead would hand the Lua caller nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get任意行为取消(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_TYPE.任意行为取消);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get任意技能取消(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_TYPE.任意技能取消);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get被打断取消(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_TYPE.被打断取消);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get被沉默取消(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_TYPE.被沉默取消);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get被击晕取消(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_TYPE.被击晕取消);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get绝对抵抗(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_TYPE.绝对抵抗);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get无法取消(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CANCLE_TYPE.无法取消);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A value that Lua cannot convert to a number reads as 0 under the Lua C API, so the
		// result is the enum's zero value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Consts.CANCLE_TYPE o = (Zero.Game.Consts.CANCLE_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
