/*
 * Binds MainPlayerInput to Lua. Scripts can create one with New, read the static Instance, read or
 * toggle the enabled flag, and call Init and ListenKeyboard. Register must run on the state first,
 * and object is the registered base type. Each method callback takes the instance at stack index 1
 * and no other argument, so scripts call them with colon syntax.
 */
using System;
using LuaInterface;

public class XG_Game_Control_MainPlayerInputWrap
{
	public XG_Game_Control_MainPlayerInputWrap() {}

	private static Type classType = typeof(MELRAVO.Game.Control.MainPlayerInput);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("ListenKeyboard", ListenKeyboard),
			new LuaMethod("New", _CreateXG_Game_Control_MainPlayerInput),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
			new LuaField("enabled", get_enabled, set_enabled),
		};

		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Control.MainPlayerInput", typeof(MELRAVO.Game.Control.MainPlayerInput), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateXG_Game_Control_MainPlayerInput(IntPtr L)
    {
        // New accepts no arguments. With an empty stack it constructs and pushes a new object, and
        // any argument raises a Lua error.
        int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			MELRAVO.Game.Control.MainPlayerInput obj = new MELRAVO.Game.Control.MainPlayerInput();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: MELRAVO.Game.Control.MainPlayerInput.New");
			return 0;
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
		// Instance is static, so nothing is read from the stack and whatever the static member
		// holds is pushed.
		LuaScriptMgr.PushObject(L, MELRAVO.Game.Control.MainPlayerInput.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enabled(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Control.MainPlayerInput obj = (MELRAVO.Game.Control.MainPlayerInput)o;

		// Index 1 must resolve to an instance. Otherwise a table gets the unknown-member message
		// and any other value gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enabled");
			else
				LuaDLL.luaL_error(L, "attempt to index enabled on a nil value");
		}

		LuaScriptMgr.Push(L, obj.enabled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enabled(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Control.MainPlayerInput obj = (MELRAVO.Game.Control.MainPlayerInput)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enabled");
			else
				LuaDLL.luaL_error(L, "attempt to index enabled on a nil value");
		}

		// The assigned value at index 3 is read as a Lua boolean.
		obj.enabled = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// The only expected argument is the instance itself, which GetNetObjectSelf reads from
		// index 1 using the full type name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Control.MainPlayerInput obj = (MELRAVO.Game.Control.MainPlayerInput)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Control.MainPlayerInput");
		obj.Init();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListenKeyboard(IntPtr L)
	{
		// ListenKeyboard follows the same pattern as Init: one argument, the instance, and no
		// results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Control.MainPlayerInput obj = (MELRAVO.Game.Control.MainPlayerInput)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Control.MainPlayerInput");
		obj.ListenKeyboard();
		return 0;
	}
}
