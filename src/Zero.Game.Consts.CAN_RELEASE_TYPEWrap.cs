/*
 * Lets Lua scripts read CAN_RELEASE_TYPE values by member name and build them from integers.
 * Register gives RegisterLib the dotted library name, the enum's Type and the enums table. Every
 * getter in that table pushes a fixed member, and IntToEnum pushes whatever integer it is given,
 * cast to the enum.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_CAN_RELEASE_TYPEWrap
{
	public Zero_Game_Consts_CAN_RELEASE_TYPEWrap() {}
				
	/// <summary>
	/// Static table built once per process and shared by every Lua state passed to Register.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]{
				new LuaMethod("无功能", Get无功能),
				new LuaMethod("解除负面效果", Get解除负面效果),
				new LuaMethod("解除囚困效果", Get解除囚困效果),
				new LuaMethod("药品复活", Get药品复活),
				new LuaMethod("夺旗", Get夺旗),
				new LuaMethod("技能复活", Get技能复活),
				new LuaMethod("IntToEnum", IntToEnum)};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.CAN_RELEASE_TYPE", typeof(Zero.Game.Consts.CAN_RELEASE_TYPE), enums);
	}


	/// <summary>
	/// Pushes the constant and reports one result back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get无功能(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CAN_RELEASE_TYPE.无功能);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get解除负面效果(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CAN_RELEASE_TYPE.解除负面效果);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get解除囚困效果(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CAN_RELEASE_TYPE.解除囚困效果);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get药品复活(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CAN_RELEASE_TYPE.药品复活);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get夺旗(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CAN_RELEASE_TYPE.夺旗);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get技能复活(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CAN_RELEASE_TYPE.技能复活);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Only the first argument is read, and extra arguments are ignored. A numeric string such
		// as "3" converts as Lua converts numbers, giving member value 3. A fraction is truncated,
		// so 3.8 also gives 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Consts.CAN_RELEASE_TYPE o = (Zero.Game.Consts.CAN_RELEASE_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
