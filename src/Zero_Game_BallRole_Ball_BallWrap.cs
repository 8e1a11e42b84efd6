/*
 * Exposes the ball component, a MonoBehaviour, to Lua through LuaInterface. Register builds tables
 * of method and field callbacks and passes them to LuaScriptMgr.RegisterLib under a dotted Lua
 * name. Each callback reads the target object from Lua stack slot 1 and any arguments from later
 * slots, calls or reads the C# member, pushes results and returns how many values it pushed. The
 * three field getters and three setters share one null check that turns a missing object into a
 * Lua error, and creating instances from Lua is refused.
 */
using LuaInterface;

public class Zero_Game_BallRole_Ball_BallWrap
{
	public static void Register(System.IntPtr L)
	{
		// These names are what Lua scripts call. "New" is routed to a function that always errors,
		// and "__eq" is the metamethod Lua uses for == between two wrapped objects.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetAccountAndRoleID", SetAccountAndRoleID),
			new LuaMethod("Birth", Birth),
			new LuaMethod("IsEnableFuse", IsEnableFuse),
			new LuaMethod("New",_CreateZero_Game_BallRole_Ball_Ball),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter and a setter, so Lua code can both read and assign
		// ball.accountID, ball.roleID and ball.fuseCD.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("accountID", get_accountID, set_accountID),
			new LuaField("roleID", get_roleID, set_roleID),
			new LuaField("fuseCD", get_fuseCD, set_fuseCD),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.BallRole.Ball.Ball", typeof(Zero.Game.BallRole.Ball.Ball), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_BallRole_Ball_Ball(System.IntPtr L)
	{
		// Components cannot be built with Lua's New. luaL_error raises the error in the calling
		// Lua code, so the return after it is not reached on that path.
		LuaDLL.luaL_error(L, "Zero.Game.BallRole.Ball.Ball class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// The type is cached once and pushed by GetClassType each time it is called.
	/// </summary>
	static System.Type classType = typeof(Zero.Game.BallRole.Ball.Ball);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_accountID(System.IntPtr L)
	{
		// Slot 1 holds the object being indexed. If it does not resolve to a ball, the check below
		// picks the error message.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BallRole.Ball.Ball v = (Zero.Game.BallRole.Ball.Ball)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			// A plain Lua table gets "unknown member name". Any other value, such as nil, gets the
			// nil-index message.
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name accountID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index accountID on a nil value");
			}
		}

		// The value is pushed and 1 is returned, so Lua receives exactly one result.
		LuaScriptMgr.Push(L, v.accountID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roleID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BallRole.Ball.Ball v = (Zero.Game.BallRole.Ball.Ball)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roleID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roleID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.roleID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fuseCD(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BallRole.Ball.Ball v = (Zero.Game.BallRole.Ball.Ball)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fuseCD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fuseCD on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.fuseCD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_accountID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BallRole.Ball.Ball v = (Zero.Game.BallRole.Ball.Ball)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name accountID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index accountID on a nil value");
			}
		}

		// In a field assignment, slot 1 is the object, slot 2 the key and slot 3 the new value.
		// The (int) cast drops any fraction, so 7.9 is stored as 7.
		v.accountID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roleID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BallRole.Ball.Ball v = (Zero.Game.BallRole.Ball.Ball)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name roleID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index roleID on a nil value");
			}
		}

		v.roleID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fuseCD(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BallRole.Ball.Ball v = (Zero.Game.BallRole.Ball.Ball)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fuseCD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fuseCD on a nil value");
			}
		}

		// fuseCD is stored as a float, so Lua's double loses precision here.
		v.fuseCD = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAccountAndRoleID(System.IntPtr L)
	{
		// Three values are needed: the ball plus two numbers, as in ball:SetAccountAndRoleID(a, r)
		// called with a colon.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.BallRole.Ball.Ball obj = (Zero.Game.BallRole.Ball.Ball)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.Game.BallRole.Ball.Ball");
		// Both numbers are truncated to int, so 2.5 becomes 2.
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetAccountAndRoleID(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Birth(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The ball is checked against its registered type name before the cast.
		Zero.Game.BallRole.Ball.Ball obj = (Zero.Game.BallRole.Ball.Ball)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.Game.BallRole.Ball.Ball");
		obj.Birth();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEnableFuse(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.BallRole.Ball.Ball obj = (Zero.Game.BallRole.Ball.Ball)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.Game.BallRole.Ball.Ball");
		// The C# bool is pushed as a Lua boolean, giving one result.
		System.Boolean o = obj.IsEnableFuse();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for values that are not Unity objects. UnityEngine.Object's ==
		// then compares them, so two such values are equal, and a destroyed object also compares
		// equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
