/*
 * Registers UnityEngine.TouchPhase with Lua as a table of functions, one per member, each pushing
 * that member's value, plus IntToEnum for turning a number back into the enum.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes each UnityEngine.TouchPhase member to Lua as a named function that pushes that value.
/// </summary>
public class TouchPhaseWrap
{
	/// <summary>
	/// These names are the keys Lua scripts call; each getter returns 1, the count of values it
	/// leaves on the Lua stack.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Began", GetBegan),
		new LuaMethod("Moved", GetMoved),
		new LuaMethod("Stationary", GetStationary),
		new LuaMethod("Ended", GetEnded),
		new LuaMethod("Canceled", GetCanceled),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.TouchPhase", typeof(UnityEngine.TouchPhase), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBegan(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Began);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMoved(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Moved);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStationary(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Stationary);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnded(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Ended);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCanceled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Canceled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The argument is truncated, so 2.9 becomes 2; Lua's tonumber yields 0 for an argument
		// that is not a number.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast has no range check, so any integer is pushed, even one with no named member.
		UnityEngine.TouchPhase o = (UnityEngine.TouchPhase)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
