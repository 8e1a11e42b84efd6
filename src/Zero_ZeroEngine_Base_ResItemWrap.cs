/*
 * Exposes the engine's ResItem class to Lua scripts through LuaInterface. Register builds a table
 * of callable methods and a table of read-only fields, then registers them under the dotted name
 * Zero.ZeroEngine.Base.ResItem with System.Object as the base type. Each callback reads its
 * arguments from the Lua stack, with the ResItem instance at index 1 for instance members. It then
 * calls the matching C# member, pushes any result and returns how many values it left for Lua.
 */
using System;
using LuaInterface;

public class Zero_ZeroEngine_Base_ResItemWrap
{
	public static void Register(IntPtr L)
	{
		// Each entry binds a Lua-visible name to a static callback; "New" is the constructor and
		// "GetClassType" returns the System.Type object.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetDependedResItems", SetDependedResItems),
			new LuaMethod("RequestUse", RequestUse),
			new LuaMethod("AddRef", AddRef),
			new LuaMethod("ReleaseRef", ReleaseRef),
			new LuaMethod("AddRefSelf", AddRefSelf),
			new LuaMethod("ReleaseRefSelf", ReleaseRefSelf),
			new LuaMethod("UpdateRequestTime", UpdateRequestTime),
			new LuaMethod("GetContentType", GetContentType),
			new LuaMethod("ResSet", ResSet),
			new LuaMethod("Destroy", Destroy),
			new LuaMethod("New", _CreateZero_ZeroEngine_Base_ResItem),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every setter is null, so scripts can read these five values but have no write path
		// through this wrapper.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("refCount", get_refCount, null),
			new LuaField("requestTime", get_requestTime, null),
			new LuaField("content", get_content, null),
			new LuaField("basicRes", get_basicRes, null),
			new LuaField("res", get_res, null),
		};

		// The last argument names the base type, so ResItem is registered as deriving directly
		// from System.Object.
		LuaScriptMgr.RegisterLib(L, "Zero.ZeroEngine.Base.ResItem", typeof(Zero.ZeroEngine.Base.ResItem), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateZero_ZeroEngine_Base_ResItem(IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed.
		int count = LuaDLL.lua_gettop(L);

		// Only the parameterless constructor is exposed. ResItem.New() passes zero arguments and
		// succeeds, while ResItem:New() also passes the class table, so count is 1 and the call
		// errors.
		if (count == 0)
		{
			Zero.ZeroEngine.Base.ResItem obj = new Zero.ZeroEngine.Base.ResItem();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.ZeroEngine.Base.ResItem.New");
		return 0;
	}

	/// <summary>
	/// Cached once so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(Zero.ZeroEngine.Base.ResItem);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_refCount(IntPtr L)
	{
		// Field getters take the instance at index 1, as Lua supplies it for obj.field access.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)o;
		// A null result means index 1 was not a ResItem. A table means an unknown member was
		// looked up; anything else is reported as indexing nil. luaL_error raises the Lua error
		// that reports this to the script.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name refCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index refCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.refCount);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_requestTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name requestTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index requestTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.requestTime);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_content(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name content");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
			}
		}

		// content goes through PushObject rather than the typed Push overloads the other getters
		// use.
		LuaScriptMgr.PushObject(L, obj.content);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_basicRes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name basicRes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index basicRes on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.basicRes);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_res(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name res");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index res on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.res);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDependedResItems(IntPtr L)
	{
		// CheckArgsCount counts self too, so 2 here means the instance plus one array argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		// The Lua-side array at index 2 is converted into a C# ResItem array before the call.
		Zero.ZeroEngine.Base.ResItem[] arg0 = LuaScriptMgr.GetArrayObject<Zero.ZeroEngine.Base.ResItem>(L, 2);
		obj.SetDependedResItems(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RequestUse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		obj.RequestUse();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddRef(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		obj.AddRef();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseRef(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		obj.ReleaseRef();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddRefSelf(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		obj.AddRefSelf();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseRefSelf(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		obj.ReleaseRefSelf();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateRequestTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		obj.UpdateRequestTime();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetContentType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		// The RIContentType result is pushed back as the single return value, hence return 1.
		Zero.ZeroEngine.Base.RIContentType o = obj.GetContentType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResSet(IntPtr L)
	{
		// Four arguments are expected: the instance, a UnityEngine.Object, a ResSetParam and a
		// completion callback.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
		Zero.ZeroEngine.Base.ResSetParam arg1 = (Zero.ZeroEngine.Base.ResSetParam)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.ZeroEngine.Base.ResSetParam));
		Zero.ZeroEngine.Base.ResSetFinished arg2 = null;
		// The callback may arrive either as a Lua function or as a delegate object already wrapped
		// for C#; its Lua type decides which path builds arg2.
		LuaTypes funcType5 = LuaDLL.lua_type(L, 4);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			 arg2 = (Zero.ZeroEngine.Base.ResSetFinished)LuaScriptMgr.GetNetObject(L, 4, typeof(Zero.ZeroEngine.Base.ResSetFinished));
		}
		else
		{
			// A Lua function is wrapped in a C# ResSetFinished closure that captures both the
			// function and this Lua state.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = (param0) =>
			{
				// BeginPCall records the stack top, and the pushed param0 sits above it.
				// PCall(top, 1) then runs a protected call with that one argument, and EndPCall
				// restores the stack to the recorded top.
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Any error raised while converting arguments 2 to 4 stops the callback before ResSet is
		// reached.
		obj.ResSet(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Base.ResItem obj = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResItem");
		obj.Destroy();
		return 0;
	}
}
