/*
 * Exposes the ETCJoystick.JoystickType enum to Lua in the same way: Register installs a table of
 * callbacks, each pushing one value onto the Lua stack, and IntToEnum converts a number into the
 * enum.
 */
using System;
using UnityEngine;
using LuaInterface;

public class ETCJoystick_JoystickTypeWrap {
	private static LuaMethod[] enums = new LuaMethod[]{
		new LuaMethod("Dynamic", GetDynamic),
		new LuaMethod("Static", GetStatic),
		new LuaMethod("IntToEnum", IntToEnum),
	};
	
	public static void Register(IntPtr L) {
		LuaScriptMgr.RegisterLib(L, "ETCJoystick.JoystickType", typeof(ETCJoystick.JoystickType), enums);
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDynamic(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickType.Dynamic);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStatic(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickType.Static);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L) {
		// Truncates the number toward zero, so 1.5 becomes 1 before the enum cast.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		ETCJoystick.JoystickType o = (ETCJoystick.JoystickType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
