/*
 * Publishes the two AnimationBlendMode constants and an int converter to Lua. Register hands the
 * enums table to LuaScriptMgr.RegisterLib, and each entry is a callback that pushes one value onto
 * the Lua stack.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes each UnityEngine.AnimationBlendMode member to Lua as a named function that pushes that value.
/// </summary>
public class AnimationBlendModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Blend", GetBlend),
		new LuaMethod("Additive", GetAdditive),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimationBlendMode", typeof(UnityEngine.AnimationBlendMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBlend(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AnimationBlendMode.Blend);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAdditive(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AnimationBlendMode.Additive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double and the cast truncates toward zero, so 1.9 becomes 1. The
		// int is cast to the enum without a check, so a value outside the declared members still
		// comes back.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.AnimationBlendMode o = (UnityEngine.AnimationBlendMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
