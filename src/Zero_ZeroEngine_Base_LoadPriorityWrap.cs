/*
 * Publishes the LoadPriority enum to Lua. Each entry in the enums table maps a Lua name to a
 * callback that pushes one enum value, and IntToEnum turns a number back into the enum. Unlike the
 * class wrappers, it registers only these functions, with no fields, constructor or base type.
 */
using System;
using LuaInterface;

public class Zero_ZeroEngine_Base_LoadPriorityWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Low", GetLow),
		new LuaMethod("Normal", GetNormal),
		new LuaMethod("High", GetHigh),
		new LuaMethod("BeginIdx", GetBeginIdx),
		new LuaMethod("TotalNum", GetTotalNum),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.ZeroEngine.Base.LoadPriority", typeof(Zero.ZeroEngine.Base.LoadPriority), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLow(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.ZeroEngine.Base.LoadPriority.Low);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNormal(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.ZeroEngine.Base.LoadPriority.Normal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHigh(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.ZeroEngine.Base.LoadPriority.High);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBeginIdx(IntPtr L)
	{
		// BeginIdx is exposed to Lua as the same value as Low.
		LuaScriptMgr.Push(L, Zero.ZeroEngine.Base.LoadPriority.Low);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalNum(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.ZeroEngine.Base.LoadPriority.TotalNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast drops the fraction, so 2.7 becomes 2. The
		// enum cast then takes any int, including values with no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.ZeroEngine.Base.LoadPriority o = (Zero.ZeroEngine.Base.LoadPriority)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
