/*
 * Binds the static methods of Base.Public.Lang to Lua under "Base.Public.Lang". Register installs
 * the method table with no fields and must run before Lua uses the name. Each callback checks the
 * exact argument count, reads the arguments from the Lua stack, calls Lang and pushes any string
 * result as its single return value.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

public class Base_Public_LangWrap
{
	public Base_Public_LangWrap()
	{
	}
	static Type classType = typeof(Base.Public.Lang);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("GetWord", GetWord),
			new LuaMethod("l", l),
			new LuaMethod("fixParam", fixParam),
			new LuaMethod("New", _CreateBase_Public_Lang),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The list is empty, so Lua can only call methods on this type and reads no properties.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "Base.Public.Lang", typeof(Base.Public.Lang), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBase_Public_Lang(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Base.Public.Lang obj = new Base.Public.Lang();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Base.Public.Lang.New");
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// One string is read and nothing is pushed back, so the callback returns 0.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Base.Public.Lang.Init(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWord(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Base.Public.Lang.GetWord(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int l(IntPtr L)
	{
		// The count must be exactly nine; a call with fewer arguments is rejected by
		// CheckArgsCount rather than filled with defaults.
		LuaScriptMgr.CheckArgsCount(L, 9);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 5);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg6 = LuaScriptMgr.GetLuaString(L, 7);
		System.String arg7 = LuaScriptMgr.GetLuaString(L, 8);
		System.String arg8 = LuaScriptMgr.GetLuaString(L, 9);
		System.String o = Base.Public.Lang.l(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int fixParam(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument is fetched as a .NET object and cast to List<string>, so the Lua
		// side must hold such a list object.
		List<System.String> arg1 = (List<System.String>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<System.String>));
		System.String o = Base.Public.Lang.fixParam(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
