/*
 * Makes Base.Utils.NoNameUtil reachable from Lua under its full name, with a no-argument New,
 * GetClassType and loadLocalMsg. loadLocalMsg reads one string, forwards it and pushes whatever
 * object comes back.
 */
using System;
using LuaInterface;

public class Base_Utils_NoNameUtilWrap
{
	public Base_Utils_NoNameUtilWrap()
	{
	}
	static Type classType = typeof(Base.Utils.NoNameUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("loadLocalMsg", loadLocalMsg),
			new LuaMethod("New", _CreateBase_Utils_NoNameUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "Base.Utils.NoNameUtil", typeof(Base.Utils.NoNameUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBase_Utils_NoNameUtil(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Any argument to New leads to the error branch, and nothing is pushed.
		if (count == 0)
		{
			Base.Utils.NoNameUtil obj = new Base.Utils.NoNameUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Base.Utils.NoNameUtil.New");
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
	static int loadLocalMsg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Object o = Base.Utils.NoNameUtil.loadLocalMsg(arg0);
		// The result is typed only as object, so PushVarObject is used instead of a typed Push
		// overload.
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}
}
