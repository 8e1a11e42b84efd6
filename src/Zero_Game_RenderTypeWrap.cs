/*
 * Exposes the Zero.Game.RenderType enum to Lua. Register passes the static enums table to
 * LuaScriptMgr.RegisterLib under the name "Zero.Game.RenderType". Each named entry pushes one enum
 * member, and IntToEnum turns a Lua number into the enum.
 */
using System;
using LuaInterface;

public class Zero_Game_RenderTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("BaseRender", GetBaseRender),
		new LuaMethod("RoleRender", GetRoleRender),
		new LuaMethod("ModelRender", GetModelRender),
		new LuaMethod("TriggerRender", GetTriggerRender),
		new LuaMethod("AllRender", GetAllRender),
		new LuaMethod("DummyRender", GetDummyRender),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.RenderType", typeof(Zero.Game.RenderType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBaseRender(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.RenderType.BaseRender);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRoleRender(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.RenderType.RoleRender);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModelRender(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.RenderType.ModelRender);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTriggerRender(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.RenderType.TriggerRender);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllRender(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.RenderType.AllRender);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDummyRender(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.RenderType.DummyRender);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The double is truncated toward zero, so 2.9 becomes 2, and under the Lua C API a
		// non-numeric argument reads as 0. The cast that follows has no range check, so any
		// integer yields a RenderType value, named or not.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Zero.Game.RenderType o = (Zero.Game.RenderType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
