/*
 * Exposes the LuaUInt64 class to Lua scripts. Register hands LuaScriptMgr.RegisterLib a table of
 * callable functions and a table of fields, each field pairing a getter with a setter. Every
 * callback follows the Lua C-function convention: it reads arguments from the Lua stack at L,
 * pushes its results and returns how many it pushed. The field accessors find their instance in
 * stack slot 1. New chooses a constructor from the number and type of its arguments.
 */
using LuaInterface;

public class Zero_ZeroEngine_Lua_LuaUInt64Wrap
{
	public Zero_ZeroEngine_Lua_LuaUInt64Wrap() { }
	/// <summary>
	/// Computed once when the wrapper type is initialized, then pushed unchanged by every
	/// GetClassType call.
	/// </summary>
	private static System.Type classType = typeof(Zero.ZeroEngine.Lua.LuaUInt64);

	/// <summary>
	/// The string names in both arrays are the keys scripts use, so renaming one here changes the
	/// script-facing API.
	/// </summary>
	public static void Register(System.IntPtr L)
	{LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("Convert2UInt64", new LuaInterface.LuaCSFunction(Convert2UInt64)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateZero_ZeroEngine_Lua_LuaUInt64)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
	};

	LuaField[] fields = new LuaField[]{
		new LuaField("highValue", new LuaInterface.LuaCSFunction(get_highValue), new LuaInterface.LuaCSFunction(set_highValue)),
		new LuaField("lowValue", new LuaInterface.LuaCSFunction(get_lowValue), new LuaInterface.LuaCSFunction(set_lowValue)),
	};

	LuaScriptMgr.RegisterLib(L, "Zero.ZeroEngine.Lua.LuaUInt64", typeof(Zero.ZeroEngine.Lua.LuaUInt64), regs, fields, typeof(object));}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateZero_ZeroEngine_Lua_LuaUInt64(System.IntPtr L)
	{
		// The argument count on the stack selects the constructor overload below.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// The string test comes first, so a single argument that passes it never reaches the ulong
		// branch.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			Zero.ZeroEngine.Lua.LuaUInt64 obj = new Zero.ZeroEngine.Lua.LuaUInt64(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(ulong)))
		{
			// GetNumber yields a double and the cast truncates toward zero, so 42.9 becomes 42;
			// integers above 2^53 can already have lost precision as doubles.
			ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 1);
			Zero.ZeroEngine.Lua.LuaUInt64 obj = new Zero.ZeroEngine.Lua.LuaUInt64(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 2)
		{
			uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
			Zero.ZeroEngine.Lua.LuaUInt64 obj = new Zero.ZeroEngine.Lua.LuaUInt64(arg0, arg1);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any other count, or a single argument that fails both type tests, ends in a Lua
			// error.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Zero.ZeroEngine.Lua.LuaUInt64.New");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_highValue(System.IntPtr L)
	{
		// When no LuaUInt64 comes back from slot 1, the error text tells a plain table apart from
		// any other value, such as nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Lua.LuaUInt64 obj = (Zero.ZeroEngine.Lua.LuaUInt64)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name highValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index highValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.highValue);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_lowValue(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Lua.LuaUInt64 obj = (Zero.ZeroEngine.Lua.LuaUInt64)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lowValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lowValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.lowValue);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_highValue(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Lua.LuaUInt64 obj = (Zero.ZeroEngine.Lua.LuaUInt64)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name highValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index highValue on a nil value");
			}
		}

		// The new value is read from slot 3 rather than slot 2 and truncated to uint. Nothing is
		// pushed, so the function returns 0.
		obj.highValue = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_lowValue(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Lua.LuaUInt64 obj = (Zero.ZeroEngine.Lua.LuaUInt64)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lowValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lowValue on a nil value");
			}
		}

		obj.lowValue = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Convert2UInt64(System.IntPtr L)
	{
		// Exactly one argument is required. It is fetched as a LuaUInt64, and the static
		// converter's ulong is the single value returned.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Lua.LuaUInt64 arg0 = (Zero.ZeroEngine.Lua.LuaUInt64)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.LuaUInt64));
		ulong o = Zero.ZeroEngine.Lua.LuaUInt64.Convert2UInt64(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
