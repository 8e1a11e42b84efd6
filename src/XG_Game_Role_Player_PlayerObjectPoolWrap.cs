/*
 * Exposes the player object pool to Lua scripts. Register builds a table of method callbacks and a
 * table of field accessors, then registers them under the pool's full type name. Each callback
 * reads its arguments from the Lua stack by position, calls the pool, pushes any result back, and
 * returns how many values it pushed. Slot 1 holds the pool itself for instance members, while New,
 * GetClassType and Instance need none.
 */
using System;
using LuaInterface;

public class XG_Game_Role_Player_PlayerObjectPoolWrap
{
	public XG_Game_Role_Player_PlayerObjectPoolWrap() {}
	static System.Type classType = typeof(MELRAVO.Game.Role.Player.PlayerObjectPool);
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name Lua scripts call with its static callback, so "New" reaches
		// the constructor wrapper below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("AddPlayer", AddPlayer),
			new LuaMethod("RemovePlayer", RemovePlayer),
			new LuaMethod("AddPreInitPlayer", AddPreInitPlayer),
			new LuaMethod("New", _CreateXG_Game_Role_Player_PlayerObjectPool),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Instance gets a null setter, so Lua can read it but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("OnLoaded", get_OnLoaded, set_OnLoaded),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Role.Player.PlayerObjectPool", typeof(MELRAVO.Game.Role.Player.PlayerObjectPool), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateXG_Game_Role_Player_PlayerObjectPool(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds a pool, so New(x) reports an invalid-arguments
		// error instead.
		if (count == 0)
		{
			MELRAVO.Game.Role.Player.PlayerObjectPool obj = new MELRAVO.Game.Role.Player.PlayerObjectPool();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: MELRAVO.Game.Role.Player.PlayerObjectPool.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the stored Type object rather than an instance, so scripts can compare types
		// without holding a pool.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLoaded(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.PlayerObjectPool obj = (MELRAVO.Game.Role.Player.PlayerObjectPool)o;

		// The message depends on slot 1: a table means the member name was looked up on an
		// unrelated table, and anything else is treated as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OnLoaded");
			else
				LuaDLL.luaL_error(L, "attempt to index OnLoaded on a nil value");
		}

		LuaScriptMgr.Push(L, obj.OnLoaded);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Reads the static Instance, so no self argument is taken from the stack.
		LuaScriptMgr.PushObject(L, MELRAVO.Game.Role.Player.PlayerObjectPool.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnLoaded(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.PlayerObjectPool obj = (MELRAVO.Game.Role.Player.PlayerObjectPool)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OnLoaded");
			else
				LuaDLL.luaL_error(L, "attempt to index OnLoaded on a nil value");
		}

		// The new value is read from slot 3. A Lua function is wrapped in a closure, and any other
		// value is converted to an OnLoadedHandler. Either way, assignment replaces the handler
		// rather than adding to it.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.OnLoaded = (MELRAVO.Game.Role.Player.PlayerObjectPool.OnLoadedHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(MELRAVO.Game.Role.Player.PlayerObjectPool.OnLoadedHandler));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The closure keeps both L and the Lua function. Each call pushes one argument and
			// calls the function under a protected call, and its return values are not read.
			obj.OnLoaded = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Exactly one argument, the pool, is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Role.Player.PlayerObjectPool obj = (MELRAVO.Game.Role.Player.PlayerObjectPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerObjectPool");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Role.Player.PlayerObjectPool obj = (MELRAVO.Game.Role.Player.PlayerObjectPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerObjectPool");
		// The Lua boolean is passed through, and the returned GameObject is pushed as the single
		// result.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		UnityEngine.GameObject o = obj.AddPlayer(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELRAVO.Game.Role.Player.PlayerObjectPool obj = (MELRAVO.Game.Role.Player.PlayerObjectPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerObjectPool");
		// Takes a GameObject in slot 2 and a boolean in slot 3, and pushes nothing back.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.RemovePlayer(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPreInitPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELRAVO.Game.Role.Player.PlayerObjectPool obj = (MELRAVO.Game.Role.Player.PlayerObjectPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Role.Player.PlayerObjectPool");
		// Lua numbers are doubles, so the casts truncate toward zero: 2.9 becomes 2 and -1.5
		// becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddPreInitPlayer(arg0, arg1);
		return 0;
	}
}
