/*
 * Exposes Zero.Game.RenderShelter to Lua. Register builds tables of method and field callbacks and
 * hands them to LuaScriptMgr.RegisterLib. Each callback reads its arguments off the Lua stack,
 * calls the matching RenderShelter member and pushes any result back. Instance members expect the
 * shelter object itself at stack index 1, so Lua calls them with colon syntax, while Update,
 * LaterUpdate and Instance are static and take no self. Overloaded members (LoadRender, Reload,
 * RemoveRender, GetCount) pick a C# overload from the argument count or the Lua types on the
 * stack. Each callback returns the number of results it left on the stack.
 */
using System;
using LuaInterface;

public class Zero_Game_RenderShelterWrap
{
	public Zero_Game_RenderShelterWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		// Each name here becomes a key in the registered Lua table. "New" is routed to a stub that
		// only raises an error, so Lua scripts cannot construct a RenderShelter through this
		// table.
		LuaMethod[] methods = new LuaMethod[] {
		new LuaMethod("Update", Update),
		new LuaMethod("LaterUpdate", LaterUpdate),
		new LuaMethod("Init", Init),
		new LuaMethod("AddRender", AddRender),
		new LuaMethod("CreateDummy", CreateDummy),
		new LuaMethod("LoadRender", LoadRender),
		new LuaMethod("Reload", Reload),
		new LuaMethod("LoadError", LoadError),
		new LuaMethod("RemoveRender", RemoveRender),
		new LuaMethod("ClearRenderType", ClearRenderType),
		new LuaMethod("ClearAll", ClearAll),
		new LuaMethod("GetCount", GetCount),
		new LuaMethod("GetRender", GetRender),
		new LuaMethod("New", _CreateZero_Game_RenderShelter),
		new LuaMethod("GetClassType", GetClassType),
	};

		// Both fields pass a null setter, so Lua can read them but has no setter to call. Instance
		// reads the static instance, while Final reads from the object passed at stack index 1.
		LuaField[] fields = new LuaField[] {
		new LuaField("Instance", get_Instance, null),
		new LuaField("Final", get_Final, null),
	};

		// The final argument registers object as the base type for the Lua-side class.
		LuaScriptMgr.RegisterLib(L, "Zero.Game.RenderShelter", typeof(Zero.Game.RenderShelter), methods, fields, typeof(object));
	}

    /// <summary>
    /// The type is cached once here so that GetClassType can push it without evaluating typeof on
    /// every call.
    /// </summary>
    private static Type classType = typeof(Zero.Game.RenderShelter);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_RenderShelter(IntPtr L)
	{
		// luaL_error raises a Lua error carrying this message back to the calling script.
		LuaDLL.luaL_error(L, "Zero.Game.RenderShelter class does not have a constructor function");
		return 0;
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
		LuaScriptMgr.PushObject(L, Zero.Game.RenderShelter.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Final(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)o;

		// A null result means the value at index 1 was not a RenderShelter object. The message
		// tells apart a Lua table that lacks the member from any other value, which is reported as
		// indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Final");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Final on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Final);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Update is static, so deltaTime sits at index 1 rather than 2. It arrives as a Lua number
		// (a double) and is narrowed to float.
		float deltaTime = (float)LuaScriptMgr.GetNumber(L, 1);
		Zero.Game.RenderShelter.Update(deltaTime);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LaterUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Zero.Game.RenderShelter.LaterUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRender(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
		Zero.Game.RenderType arg0 = (Zero.Game.RenderType)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderType));
		// Lua numbers are doubles, so the id is truncated toward zero on the cast (12.7 becomes
		// 12). Ids above 2^53 cannot be passed exactly.
		ulong arg1 = (ulong)LuaScriptMgr.GetNumber(L, 3);
		Zero.Game.RenderData arg2 = (Zero.Game.RenderData)LuaScriptMgr.GetNetObject(L, 4, typeof(Zero.Game.RenderData));
		Zero.Game.BaseRender o = obj.AddRender(arg0, arg1, arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDummy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
		Zero.Game.RenderData arg0 = (Zero.Game.RenderData)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderData));
		Zero.Game.BaseRender o = obj.CreateDummy(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadRender(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The BaseRender check runs first. If the second argument is a render object, the call
		// returns nothing to Lua. If it is a number, it is taken as an id and the loaded
		// BaseRender is pushed. Any other shape, or a count other than 3, falls to the error
		// branch.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(Zero.Game.RenderShelter), typeof(Zero.Game.BaseRender), typeof(Zero.Game.RenderData)))
		{
			Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
			Zero.Game.BaseRender arg0 = (Zero.Game.BaseRender)LuaScriptMgr.GetLuaObject(L, 2);
			Zero.Game.RenderData arg1 = (Zero.Game.RenderData)LuaScriptMgr.GetLuaObject(L, 3);
			obj.LoadRender(arg0, arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(Zero.Game.RenderShelter), typeof(ulong), typeof(Zero.Game.RenderData)))
		{
			Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
			// lua_tonumber is read directly here because CheckTypes has already confirmed a number
			// sits at index 2.
			ulong arg0 = (ulong)LuaDLL.lua_tonumber(L, 2);
			Zero.Game.RenderData arg1 = (Zero.Game.RenderData)LuaScriptMgr.GetLuaObject(L, 3);
			Zero.Game.BaseRender o = obj.LoadRender(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.RenderShelter.LoadRender");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reload(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Reload follows the LoadRender pattern, and the third argument is truncated to int on the
		// cast, so 2.9 becomes 2. Only the id form pushes a result.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(Zero.Game.RenderShelter), typeof(Zero.Game.BaseRender), typeof(int)))
		{
			Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
			Zero.Game.BaseRender arg0 = (Zero.Game.BaseRender)LuaScriptMgr.GetLuaObject(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			obj.Reload(arg0, arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(Zero.Game.RenderShelter), typeof(ulong), typeof(int)))
		{
			Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
			ulong arg0 = (ulong)LuaDLL.lua_tonumber(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			Zero.Game.BaseRender o = obj.Reload(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.RenderShelter.Reload");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
		Zero.Game.BaseRender arg0 = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.BaseRender));
		obj.LoadError(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRender(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The overload is chosen by argument count alone, and the argument types are not compared
		// before the branch is taken. Two arguments remove by render object, and three remove by
		// render type and id.
		if (count == 2)
		{
			Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
			Zero.Game.BaseRender arg0 = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.BaseRender));
			bool o = obj.RemoveRender(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
			Zero.Game.RenderType arg0 = (Zero.Game.RenderType)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderType));
			ulong arg1 = (ulong)LuaScriptMgr.GetNumber(L, 3);
			bool o = obj.RemoveRender(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.RenderShelter.RemoveRender");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearRenderType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
		Zero.Game.RenderType arg0 = (Zero.Game.RenderType)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderType));
		bool o = obj.ClearRenderType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
		bool o = obj.ClearAll();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCount(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// One argument (just self) asks for the total count, and two asks for the count of the
		// given RenderType.
		if (count == 1)
		{
			Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
			int o = obj.GetCount();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
			Zero.Game.RenderType arg0 = (Zero.Game.RenderType)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderType));
			int o = obj.GetCount(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.RenderShelter.GetCount");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRender(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.RenderShelter obj = (Zero.Game.RenderShelter)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.RenderShelter");
		// The id goes through the same double-to-ulong truncation as in AddRender.
		ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		Zero.Game.BaseRender o = obj.GetRender(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
