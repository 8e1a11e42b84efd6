/*
 * Makes HttpRequest usable from Lua. It registers a New that takes no arguments, a static Instance
 * field that scripts can both read and replace, and RequestByUrl. RequestByUrl takes a URL and two
 * callbacks. Each callback may be a Lua function, which is wrapped in a C# delegate that calls
 * back into Lua, or a .NET delegate object, which is passed through unchanged.
 */
using System;
using LuaInterface;

public class Zero_Socket_HttpRequestWrap 
{
	public Zero_Socket_HttpRequestWrap()
	{}

	private static System.Type classType = typeof(Zero.Socket.HttpRequest);
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RequestByUrl", RequestByUrl),
			new LuaMethod("New", _CreateZero_Socket_HttpRequest),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, set_Instance),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Socket.HttpRequest", typeof(Zero.Socket.HttpRequest), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Socket_HttpRequest(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts no arguments. Any argument at all leads to the Lua error branch.
		if (count == 0)
		{
			Zero.Socket.HttpRequest obj = new Zero.Socket.HttpRequest();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Socket.HttpRequest.New");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, Zero.Socket.HttpRequest.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		// The assigned value is read from slot 3, because a field assignment places the target and
		// the key in slots 1 and 2.
		Zero.Socket.HttpRequest.Instance = (Zero.Socket.HttpRequest)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Socket.HttpRequest));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestByUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.Socket.HttpRequest obj = (Zero.Socket.HttpRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Socket.HttpRequest");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Action<UnityEngine.WWW> arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		// A value in slot 3 that is not a Lua function is fetched as an Action<WWW> object instead
		// of being wrapped.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (System.Action<UnityEngine.WWW>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<UnityEngine.WWW>));
		}
		else
		{
			// The wrapper captures both the Lua function and L. When it runs, it pushes the WWW
			// result and makes a protected call with that single argument.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		System.Action<string, string> arg2 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (System.Action<string, string>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Action<string, string>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			// The second callback is wrapped the same way, but passes its two strings as two
			// separate Lua arguments.
			arg2 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		// Both callbacks are ready before the request starts. Nothing is pushed back, so Lua
		// receives no return value.
		obj.RequestByUrl(arg0, arg1, arg2);
		return 0;
	}
}
