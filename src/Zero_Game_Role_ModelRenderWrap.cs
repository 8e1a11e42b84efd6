/*
 * Binds ModelRender to Lua under Zero.Game.Role.ModelRender, passing BaseRender as the parent
 * type. Method wrappers follow one pattern: verify the slot count including self, fetch self and
 * the arguments in order, call the matching ModelRender method and report how many results were
 * pushed. Radius and Height are exposed as readable and writable float fields whose accessors
 * raise a Lua error when slot 1 holds no ModelRender. New builds an instance from a single numeric
 * argument.
 */
using System;
using LuaInterface;

public class Zero_Game_Role_ModelRenderWrap
{
	static Type classType = typeof(Zero.Game.Role.ModelRender);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("Update", Update),
			new LuaMethod("StartLoad", StartLoad),
			new LuaMethod("ReLoad", ReLoad),
			new LuaMethod("LogicStay", LogicStay),
			new LuaMethod("OnFinishLoad", OnFinishLoad),
			new LuaMethod("New", _CreateZero_Game_Role_ModelRender),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Radius", get_Radius, set_Radius),
			new LuaField("Height", get_Height, set_Height),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.ModelRender", typeof(Zero.Game.Role.ModelRender), methods, fields, typeof(Zero.Game.BaseRender));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Role_ModelRender(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// Lua numbers are doubles, so the argument is truncated toward zero on conversion, for
			// example 12.7 becomes 12; values above 2^53 can already have lost precision before
			// the cast.
			ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 1);
			Zero.Game.Role.ModelRender obj = new Zero.Game.Role.ModelRender(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Role.ModelRender.New");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)o;

		// A table at slot 1 gets the unknown-member message, while nil or any other value gets the
		// nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Radius");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Radius on a nil value");
			}
		}

		// Pushing leaves one value on the stack for Lua, hence the return of 1.
		LuaScriptMgr.Push(L, obj.Radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Height");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Height on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Radius");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Radius on a nil value");
			}
		}

		// Slot 3 holds the assigned value and slot 2 the field name; the double is narrowed to
		// float, so a value like 0.1 is stored as the nearest float.
		obj.Radius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Height");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Height on a nil value");
			}
		}

		obj.Height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelRender");
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelRender");
		// Slot 2 is narrowed from Lua's double to the float that Update takes.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLoad(IntPtr L)
	{
		// Three slots are required: self, the RenderData and the boolean flag, in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelRender");
		Zero.Game.RenderData arg0 = (Zero.Game.RenderData)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderData));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.StartLoad(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelRender");
		// The number is truncated to int, so 2.9 is passed as 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ReLoad(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogicStay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelRender");
		// LogicStay takes one flag, which with self makes the two slots that CheckArgsCount
		// requires.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.LogicStay(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFinishLoad(IntPtr L)
	{
		// OnFinishLoad can be called directly from Lua; the wrapper passes no arguments and
		// returns no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.ModelRender obj = (Zero.Game.Role.ModelRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelRender");
		obj.OnFinishLoad();
		return 0;
	}
}
