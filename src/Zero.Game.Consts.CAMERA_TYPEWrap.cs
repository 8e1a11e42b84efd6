/*
 * Exposes the CAMERA_TYPE enum to Lua: Register installs a library under the type's full dotted
 * name, built from the enums table, where each entry is a callback that pushes one value onto the
 * Lua stack.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_CAMERA_TYPEWrap
{
	public Zero_Game_Consts_CAMERA_TYPEWrap() {}
				
	private static LuaMethod[] enums = new LuaMethod[]{
				new LuaMethod("自主控制", Get自主控制),
				new LuaMethod("肩扛镜头", Get肩扛镜头),
				new LuaMethod("IntToEnum", IntToEnum)};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.CAMERA_TYPE", typeof(Zero.Game.Consts.CAMERA_TYPE), enums);
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get自主控制(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CAMERA_TYPE.自主控制);
		return 1;
	}




	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get肩扛镜头(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Consts.CAMERA_TYPE.肩扛镜头);
		return 1;
	}








	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The Lua argument is cast to int, which truncates toward zero, so 1.9 gives 1; the enum
		// cast then accepts any int, named member or not.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.Consts.CAMERA_TYPE o = (Zero.Game.Consts.CAMERA_TYPE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
