/*
 * Exposes the static members of Base.Net.AppNet to Lua under the name "Base.Net.AppNet". Every
 * callback forwards straight to a static AppNet member, so no instance is read from the stack.
 * Each method checks its argument count, converts Lua values to C# types and pushes at most one
 * result. The one field, Check_link_fail, is a static flag shared by all Lua callers.
 */
using System;
using LuaInterface;

public class Base_Net_AppNetWrap
{
	/// <summary>
	/// Cached once and returned by GetClassType.
	/// </summary>
	static Type classType = typeof(Base.Net.AppNet);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("genUnique", genUnique),
			new LuaMethod("initNet", initNet),
			new LuaMethod("initSocket", initSocket),
			new LuaMethod("connect", connect),
			new LuaMethod("reConnect", reConnect),
			new LuaMethod("update", update),
			new LuaMethod("close", close),
			new LuaMethod("timeoutClose", timeoutClose),
			new LuaMethod("sendLua", sendLua),
			new LuaMethod("receiveNetMsg", receiveNetMsg),
			new LuaMethod("isConnected", isConnected),
			new LuaMethod("Reset", Reset),
			new LuaMethod("New", _CreateBase_Net_AppNet),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Check_link_fail", get_Check_link_fail, set_Check_link_fail),
		};

		LuaScriptMgr.RegisterLib(L, "Base.Net.AppNet", typeof(Base.Net.AppNet), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBase_Net_AppNet(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Base.Net.AppNet obj = new Base.Net.AppNet();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Base.Net.AppNet.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Check_link_fail(IntPtr L)
	{
		// The flag is static, so the getter ignores the stack and pushes the shared value.
		LuaScriptMgr.Push(L, Base.Net.AppNet.Check_link_fail);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Check_link_fail(IntPtr L)
	{
		// The value is still read from position 3, the value slot in the (table, key, value) call.
		Base.Net.AppNet.Check_link_fail = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int genUnique(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = Base.Net.AppNet.genUnique();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int initNet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Base.Net.AppNet.initNet();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int initSocket(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Accepts either a Lua function or a value that GetNetObject converts to
		// NetStatusCallback. The callback is then passed to AppNet.initSocket.
		Base.Net.NetStatusCallback arg0 = null;
		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Base.Net.NetStatusCallback)LuaScriptMgr.GetNetObject(L, 1, typeof(Base.Net.NetStatusCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
			// Wraps the Lua function in a C# delegate that captures both func and the state
			// pointer L. Each invocation pushes param0 and calls func with one argument, bracketed
			// by BeginPCall/EndPCall around the saved stack top.
			arg0 = (param0) =>
			{
				int top1 = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top1, 1);
				func.EndPCall(top1);
				return;
			};
		}

		Base.Net.AppNet.initSocket(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int connect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The (int) cast drops any fraction, so 8080.9 becomes 8080.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		Base.Net.AppNet.connect(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int reConnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Base.Net.AppNet.reConnect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Base.Net.AppNet.update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int close(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Base.Net.AppNet.close();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int timeoutClose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Base.Net.AppNet.timeoutClose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sendLua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		LuaStringBuffer arg0 = LuaScriptMgr.GetStringBuffer(L, 1);
		// Both numbers are cast to short, dropping the fraction: 12.7 becomes 12.
		short arg1 = (short)LuaScriptMgr.GetNumber(L, 2);
		short arg2 = (short)LuaScriptMgr.GetNumber(L, 3);
		Base.Net.AppNet.sendLua(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int receiveNetMsg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The argument at position 1 must convert to NetData through GetNetObject.
		Base.Net.NetData arg0 = (Base.Net.NetData)LuaScriptMgr.GetNetObject(L, 1, typeof(Base.Net.NetData));
		Base.Net.AppNet.receiveNetMsg(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isConnected(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The bool result is pushed as a Lua boolean, giving one return value.
		bool o = Base.Net.AppNet.isConnected();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Base.Net.AppNet.Reset();
		return 0;
	}
}
