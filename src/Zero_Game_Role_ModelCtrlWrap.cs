/*
 * Binds ModelCtrl to Lua: Register builds the method and field tables and hands them to
 * LuaScriptMgr under the name Zero.Game.Role.ModelCtrl with object as the parent type. Each method
 * wrapper checks the argument count, pulls self from slot 1 and any arguments after it, forwards
 * the call to the ModelCtrl instance and returns how many values it pushed. Property wrappers read
 * the object from slot 1 and raise a Lua error when none is there, with a different message for a
 * table than for nil. New builds an instance from a BaseRender.
 */
using System;
using LuaInterface;

public class Zero_Game_Role_ModelCtrlWrap
{
	static Type classType = typeof(Zero.Game.Role.ModelCtrl);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("getModel", getModel),
			new LuaMethod("SetModel", SetModel),
			new LuaMethod("StartLoad", StartLoad),
			new LuaMethod("Cancel", Cancel),
			new LuaMethod("Update", Update),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("SetState", SetState),
			new LuaMethod("New", _CreateZero_Game_Role_ModelCtrl),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Done is read-only from Lua because its setter slot is null, while Body can be both read
		// and written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Done", get_Done, null),
			new LuaField("Body", get_Body, set_Body),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.ModelCtrl", typeof(Zero.Game.Role.ModelCtrl), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Role_ModelCtrl(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Exactly one argument is accepted; zero or two arguments fall through to the error
		// branch, which raises a Lua error instead of returning normally.
		if (count == 1)
		{
			Zero.Game.BaseRender arg0 = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.Game.BaseRender));
			Zero.Game.Role.ModelCtrl obj = new Zero.Game.Role.ModelCtrl(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Role.ModelCtrl.New");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns the cached Type object so Lua code can compare against or pass along the
		// ModelCtrl type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Done(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)o;

		// No ModelCtrl at slot 1: a table there means the member was looked up on a plain table,
		// and anything else is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Done");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Done on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Done);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Body(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Body");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Body on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Body);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Body(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Body");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Body on a nil value");
			}
		}

		// The value comes from slot 3 and slot 2 is skipped, matching the (object, key, value)
		// order of a Lua assignment; the setter pushes nothing, so it returns 0.
		obj.Body = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getModel(IntPtr L)
	{
		// The count includes self, so getModel takes no arguments beyond the instance.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelCtrl");
		UnityEngine.GameObject o = obj.getModel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetModel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelCtrl");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.SetModel(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelCtrl");
		// The RenderData argument is fetched by type from slot 2; StartLoad is called with it and
		// nothing is returned to Lua.
		Zero.Game.RenderData arg0 = (Zero.Game.RenderData)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderData));
		obj.StartLoad(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cancel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelCtrl");
		obj.Cancel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		// Two slots are required, self plus the number, which is narrowed from Lua's double to
		// float before Update receives it.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelCtrl");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelCtrl");
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.ModelCtrl obj = (Zero.Game.Role.ModelCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.ModelCtrl");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetState(arg0);
		return 0;
	}
}
