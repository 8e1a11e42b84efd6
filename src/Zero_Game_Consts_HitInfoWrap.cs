/*
 * Exposes HitInfo to Lua under the name Zero.Game.Consts.HitInfo, with a zero-argument New,
 * GetClassType, and a getter and setter for each of isHit, isCrit and hitPos. Each accessor is a
 * Lua C callback that takes its target object from stack slot 1. If that slot holds no wrapped
 * object, the accessor raises a Lua error whose text depends on what the slot holds. Each accessor
 * returns the number of values it pushed back to Lua.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_HitInfoWrap
{
	public Zero_Game_Consts_HitInfoWrap()
	{
	}

	/// <summary>
	/// Cached Type that GetClassType hands back to Lua.
	/// </summary>
	private static Type classType = typeof(global::Zero.Game.Consts.HitInfo);

	// Register
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateZero_Game_Consts_HitInfo),
			new LuaMethod("GetClassType", GetClassType)
		};

		// Each LuaField binds a member name to a getter and setter pair, and the library routes
		// reads and writes of that name to them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isHit", get_isHit, set_isHit),
			new LuaField("isCrit", get_isCrit, set_isCrit),
			new LuaField("hitPos", get_hitPos, set_hitPos)
		};

		// The null last argument registers no base type, while the LayerType wrapper passes
		// typeof(object).
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.HitInfo", typeof(global::Zero.Game.Consts.HitInfo), methods, fields, null);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateZero_Game_Consts_HitInfo(IntPtr L)
	{
		// New accepts no arguments, and any other count is rejected before an instance is built.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaScriptMgr.PushValue(L, new global::Zero.Game.Consts.HitInfo());
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero_Game_Consts_HitInfoWrap.classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_isHit(IntPtr L)
	{
		// Slot 1 is the object being indexed; null here means it does not resolve to a wrapped C#
		// object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A plain Lua table in slot 1 gets the unknown-member message, and nil or any other
			// type gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isHit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isHit on a nil value");
			}
		}

		var obj = (global::Zero.Game.Consts.HitInfo)o;
		LuaScriptMgr.Push(L, obj.isHit);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_isCrit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isCrit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isCrit on a nil value");
			}
		}

		var obj = (global::Zero.Game.Consts.HitInfo)o;
		LuaScriptMgr.Push(L, obj.isCrit);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_hitPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitPos on a nil value");
			}
		}

		var obj = (global::Zero.Game.Consts.HitInfo)o;
		LuaScriptMgr.Push(L, obj.hitPos);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_isHit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isHit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isHit on a nil value");
			}
		}

		var obj = (global::Zero.Game.Consts.HitInfo)o;

        // The new value is read from slot 3, the third argument, matching the Lua __newindex order
        // of object, key and value.
        bool arg0 = LuaScriptMgr.GetBoolean(L, 3);
		obj.isHit = arg0;

		// Stores the updated obj back into slot 1. When HitInfo is a value type, the cast above
		// unboxes a copy, so without this write-back the assignment would not reach the value Lua
		// holds.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_isCrit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isCrit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isCrit on a nil value");
			}
		}

		var obj = (global::Zero.Game.Consts.HitInfo)o;

        bool arg0 = LuaScriptMgr.GetBoolean(L, 3);
		obj.isCrit = arg0;

		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_hitPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitPos on a nil value");
			}
		}

		var obj = (global::Zero.Game.Consts.HitInfo)o;

        // hitPos is read from slot 3 as a Vector3 through GetVector3.
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 3);
		obj.hitPos = arg0;

		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}
}
