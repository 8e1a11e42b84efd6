/*
 * Exposes DAMAGE_TARGET_TYPE to Lua. Register hands RegisterLib the enums table under the type's
 * full C# name. Each getter in the table returns one fixed member, and IntToEnum maps an arbitrary
 * Lua number onto the enum. The class holds no state apart from the static table, so registering
 * into several Lua states shares it.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_DAMAGE_TARGET_TYPEWrap
{
	public Zero_Game_Consts_DAMAGE_TARGET_TYPEWrap() {}
				
	private static LuaMethod[] enums = new LuaMethod[]{
				new LuaMethod("敌人", Get敌人),
				new LuaMethod("友方", Get友方),
				new LuaMethod("自己", Get自己),
				new LuaMethod("自己与友方", Get自己与友方),
				new LuaMethod("所有人", Get所有人),
				new LuaMethod("自己与敌人", Get自己与敌人),
				new LuaMethod("IntToEnum", IntToEnum)};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.DAMAGE_TARGET_TYPE", typeof(Zero.Game.Consts.DAMAGE_TARGET_TYPE), enums);
	}


	/// <summary>
	/// Each getter leaves exactly one value on the Lua stack and returns 1 to match. If the pushes
	/// and the return count disagreed, the Lua caller would receive the wrong results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get敌人(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TARGET_TYPE.敌人);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get友方(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TARGET_TYPE.友方);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get自己(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TARGET_TYPE.自己);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get自己与友方(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TARGET_TYPE.自己与友方);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get所有人(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TARGET_TYPE.所有人);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get自己与敌人(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.DAMAGE_TARGET_TYPE.自己与敌人);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The conversion is a truncating cast followed by an unchecked enum cast: 2.0 and 2.7 both
		// give the member whose value is 2, and values outside the named set pass through
		// unchanged.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Consts.DAMAGE_TARGET_TYPE o = (Zero.Game.Consts.DAMAGE_TARGET_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
