/*
 * Gives Lua the two UnityEngine.PlayMode values, StopSameLayer and StopAll, as named push
 * callbacks, with IntToEnum turning a Lua number into a PlayMode. Register installs all three
 * under UnityEngine.PlayMode.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes each UnityEngine.PlayMode member to Lua as a named function that pushes that value.
/// </summary>
public class PlayModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("StopSameLayer", GetStopSameLayer),
		new LuaMethod("StopAll", GetStopAll),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.PlayMode", typeof(UnityEngine.PlayMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStopSameLayer(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PlayMode.StopSameLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStopAll(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PlayMode.StopAll);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number is truncated toward zero and cast without a membership check, so an unmatched
		// value still reaches Lua as a PlayMode.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.PlayMode o = (UnityEngine.PlayMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
