/*
 * Exposes the static members of Base.Public.FilterWordManager to Lua scripts. Register builds a
 * table of callable methods and a table of property accessors, then hands both to
 * LuaScriptMgr.RegisterLib under the type's full name, so it must run before any Lua code uses
 * that name. Each callback reads its arguments from the Lua stack, forwards them to the manager,
 * pushes any result back and returns how many values it pushed. Field reads and writes go straight
 * to the manager's static fields; the wrapper holds no state beyond the cached type.
 */
using System;
using LuaInterface;

public class Base_Public_FilterWordManagerWrap
{
	public Base_Public_FilterWordManagerWrap()
	{
	}
	static Type classType = typeof(Base.Public.FilterWordManager);

	public static void Register(IntPtr L)
	{
		// Each string is the key Lua code calls; New and GetClassType sit beside the manager's own
		// static methods.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LoadWorld", LoadWorld),
			new LuaMethod("ContainWord", ContainWord),
			new LuaMethod("FilterContent", FilterContent),
			new LuaMethod("ContainsFilter", ContainsFilter),
			new LuaMethod("ContainsFilterCh", ContainsFilterCh),
			new LuaMethod("New", _CreateBase_Public_FilterWordManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter and a setter, so reading or assigning the name from Lua calls
		// into the manager's static fields.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("LoadComplete", get_LoadComplete, set_LoadComplete),
			new LuaField("chatFilterString", get_chatFilterString, set_chatFilterString),
			new LuaField("nameFilterString", get_nameFilterString, set_nameFilterString),
			new LuaField("whiteNameFilterString", get_whiteNameFilterString, set_whiteNameFilterString),
			new LuaField("FilterCh", get_FilterCh, set_FilterCh),
		};

		LuaScriptMgr.RegisterLib(L, "Base.Public.FilterWordManager", typeof(Base.Public.FilterWordManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBase_Public_FilterWordManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts only a call with no arguments; New(x) takes the error branch and pushes
		// nothing.
		if (count == 0)
		{
			Base.Public.FilterWordManager obj = new Base.Public.FilterWordManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Base.Public.FilterWordManager.New");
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
	static int get_LoadComplete(IntPtr L)
	{
		LuaScriptMgr.Push(L, Base.Public.FilterWordManager.LoadComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chatFilterString(IntPtr L)
	{
		// chatFilterString, nameFilterString and FilterCh are string arrays and go through
		// PushArray, whereas whiteNameFilterString is a single string and uses Push.
		LuaScriptMgr.PushArray(L, Base.Public.FilterWordManager.chatFilterString);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nameFilterString(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, Base.Public.FilterWordManager.nameFilterString);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_whiteNameFilterString(IntPtr L)
	{
		LuaScriptMgr.Push(L, Base.Public.FilterWordManager.whiteNameFilterString);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FilterCh(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, Base.Public.FilterWordManager.FilterCh);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LoadComplete(IntPtr L)
	{
		// The assigned value sits in stack slot 3, after the object and the key. A Lua function is
		// wrapped in an Action that calls it with no arguments; any other value must convert to
		// System.Action through GetNetObject.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 Base.Public.FilterWordManager.LoadComplete = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			Base.Public.FilterWordManager.LoadComplete = ()=>
			{
				// The lambda captures func, so the Lua function stays referenced while
				// LoadComplete holds this delegate.
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chatFilterString(IntPtr L)
	{
		// The whole array is replaced by the strings read from slot 3, not merged with the old
		// one.
		Base.Public.FilterWordManager.chatFilterString = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nameFilterString(IntPtr L)
	{
		Base.Public.FilterWordManager.nameFilterString = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_whiteNameFilterString(IntPtr L)
	{
		Base.Public.FilterWordManager.whiteNameFilterString = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FilterCh(IntPtr L)
	{
		Base.Public.FilterWordManager.FilterCh = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadWorld(IntPtr L)
	{
		// CheckArgsCount with 0 rejects any call that passes arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Base.Public.FilterWordManager.LoadWorld();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ContainWord(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument is fetched as a .NET object and cast, so Lua must pass an actual
		// FilterType value; FilterContent and ContainsFilter read it the same way.
		Base.Public.FilterWordManager.FilterType arg1 = (Base.Public.FilterWordManager.FilterType)LuaScriptMgr.GetNetObject(L, 2, typeof(Base.Public.FilterWordManager.FilterType));
		System.String o = Base.Public.FilterWordManager.ContainWord(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FilterContent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Base.Public.FilterWordManager.FilterType arg1 = (Base.Public.FilterWordManager.FilterType)LuaScriptMgr.GetNetObject(L, 2, typeof(Base.Public.FilterWordManager.FilterType));
		System.String o = Base.Public.FilterWordManager.FilterContent(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ContainsFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Base.Public.FilterWordManager.FilterType arg1 = (Base.Public.FilterWordManager.FilterType)LuaScriptMgr.GetNetObject(L, 2, typeof(Base.Public.FilterWordManager.FilterType));
		System.Boolean o = Base.Public.FilterWordManager.ContainsFilter(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ContainsFilterCh(IntPtr L)
	{
		// Only the text is read, with no FilterType, so exactly one argument is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Base.Public.FilterWordManager.ContainsFilterCh(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
