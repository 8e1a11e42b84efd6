/*
 * Exposes the ETCJoystick.JoystickArea enum to Lua scripts. Register installs a library whose
 * entries are the callbacks in the enums table: each member callback pushes one enum value onto
 * the Lua stack, and IntToEnum converts a Lua number into the enum. Register must run on a Lua
 * state before scripts can read these names.
 */
using System;
using UnityEngine;
using LuaInterface;

public class ETCJoystick_JoystickAreaWrap {
	/// <summary>
	/// Each string is the key scripts use to reach the paired callback, so renaming a string
	/// changes the Lua-facing API.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]{
		new LuaMethod("UserDefined", GetUserDefined),
		new LuaMethod("FullScreen", GetFullScreen),
		new LuaMethod("Left", GetLeft),
		new LuaMethod("Right", GetRight),
		new LuaMethod("Top", GetTop),
		new LuaMethod("Bottom", GetBottom),
		new LuaMethod("TopLeft", GetTopLeft),
		new LuaMethod("TopRight", GetTopRight),
		new LuaMethod("BottomLeft", GetBottomLeft),
		new LuaMethod("BottomRight", GetBottomRight),
		new LuaMethod("IntToEnum", IntToEnum),
	};
	
	public static void Register(IntPtr L) {
		// The name string is where the table appears in Lua, and the Type ties the table to this
		// enum.
		LuaScriptMgr.RegisterLib(L, "ETCJoystick.JoystickArea", typeof(ETCJoystick.JoystickArea), enums);
	}
	
	/// <summary>
	/// The attribute lets this static method be called from native Lua code, which ahead-of-time
	/// compiled builds require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUserDefined(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.UserDefined);
		// A Lua C function returns how many values it left on the stack, here one.
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFullScreen(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.FullScreen);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLeft(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.Left);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRight(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.Right);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTop(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.Top);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBottom(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.Bottom);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTopLeft(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.TopLeft);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTopRight(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.TopRight);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBottomLeft(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.BottomLeft);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBottomRight(IntPtr L) {
		LuaScriptMgr.Push(L, ETCJoystick.JoystickArea.BottomRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L) {
		// The argument is read as a double and the cast truncates toward zero, so 3.9 becomes 3
		// before the enum cast.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		ETCJoystick.JoystickArea o = (ETCJoystick.JoystickArea)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
