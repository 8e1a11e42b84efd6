/*
 * Exposes Zero.Game.BaseRender to Lua: Register builds one table of callable methods and one of
 * property accessors and passes both to LuaScriptMgr.RegisterLib under the name
 * "Zero.Game.BaseRender". Each static callback receives the Lua state, reads its arguments from
 * fixed stack slots, converts them to .NET types, calls the matching member on the object and
 * pushes any result, returning how many values it pushed. Getters and setters share one shape: the
 * instance comes from slot 1 and a setter's new value from slot 3. When no instance is found, a
 * Lua error is raised, worded by whether slot 1 held a table. The only state kept here is the
 * cached class Type.
 */
using System;
using LuaInterface;

public class Zero_Game_BaseRenderWrap
{
	/// <summary>
	/// Register must run on a Lua state before scripts can use "Zero.Game.BaseRender". Each string
	/// below is the name Lua sees, so renaming one changes the script-facing API even though the C#
	/// class stays the same.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "New" maps to the constructor callback and "GetClassType" returns the Type object. Every
		// other entry forwards to the instance method with the same name.
		LuaMethod[] reg = new LuaMethod[]
		{
				new LuaMethod("SetVisible", SetVisible),
				new LuaMethod("Update", Update),
				new LuaMethod("getMount", getMount),
				new LuaMethod("Dispose", Dispose),
				new LuaMethod("StartLoad", StartLoad),
				new LuaMethod("ReLoad", ReLoad),
				new LuaMethod("LogicStay", LogicStay),
				new LuaMethod("OnFinishLoad", OnFinishLoad),
				new LuaMethod("New", _CreateZero_Game_BaseRender),
				new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a getter with a setter. A null setter leaves that member read-only
		// from Lua; this applies to oneScale, RenderType, UID, gameObject, oneGameObject and
		// Visible. Because Visible has no setter, scripts change it only through SetVisible.
		LuaField[] fields = new LuaField[]
		{
				new LuaField("mgr",get_mgr,set_mgr),
				new LuaField("isDispose",get_isDispose,set_isDispose),
				new LuaField("_isLoad",get__isLoad,set__isLoad),
				new LuaField("_rd",get__rd,set__rd),
				new LuaField("_reloadTime",get__reloadTime,set__reloadTime),
				new LuaField("_canClear",get__canClear,set__canClear),
				new LuaField("Radius",get_Radius,set_Radius),
				new LuaField("Height",get_Height,set_Height),
				new LuaField("oneScale",get_oneScale,null),
				new LuaField("RenderType",get_RenderType,null),
				new LuaField("UID",get_UID,null),
				new LuaField("ObName",get_ObName,set_ObName),
				new LuaField("gameObject",get_gameObject,null),
				new LuaField("oneGameObject",get_oneGameObject,null),
				new LuaField("Visible",get_Visible,null),
				new LuaField("Layer",get_Layer,set_Layer),
				new LuaField("Pos",get_Pos,set_Pos),
		};

		// The final argument gives object as the base type, so no base-class member tables are
		// linked in beneath these.
		LuaScriptMgr.RegisterLib(L, "Zero.Game.BaseRender", typeof(Zero.Game.BaseRender), reg, fields, typeof(object));
	}

	/// <summary>
	/// Backs Lua's New and accepts only exactly three arguments: a number, a string and a
	/// RenderType. It pushes one new BaseRender and returns 1. Any other argument count falls
	/// through to a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_BaseRender(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 3)
		{
			// The Lua number is read as a double and cast to UInt64, which drops any fractional
			// part; for example, 7.9 becomes 7.
			System.UInt64 arg0 = (System.UInt64)LuaScriptMgr.GetNumber(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			// GetNetObject is given the RenderType type, so slot 3 must carry a value that
			// converts to that enum before the constructor runs.
			Zero.Game.RenderType arg2 = (Zero.Game.RenderType)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Game.RenderType));
			Zero.Game.BaseRender obj = new Zero.Game.BaseRender(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// luaL_error raises a Lua error and never returns to this method. The return after it
		// exists only because C# requires every path to produce a value.
		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.BaseRender.New");
		return 0;
	}


	/// <summary>
	/// Kept in a static field so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(Zero.Game.BaseRender);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Shows the pattern every getter follows. Lua calls it with the indexed object in slot 1. If
	/// that slot does not yield a BaseRender, the cast result is null and an error is raised.
	/// Otherwise the getter pushes one value and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mgr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means Lua indexed a plain table that lacks this member, so the
			// message reports an unknown name. Any other value, such as nil, gets the nil-index
			// message instead.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name mgr");
			else
				LuaDLL.luaL_error(L, "attempt to index mgr on a nil value");
		}
		// Reached only with a non-null obj, because luaL_error does not return.
		LuaScriptMgr.Push(L, obj.mgr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDispose(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isDispose");
			else
				LuaDLL.luaL_error(L, "attempt to index isDispose on a nil value");
		}
		LuaScriptMgr.Push(L, obj.isDispose);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isLoad(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _isLoad");
			else
				LuaDLL.luaL_error(L, "attempt to index _isLoad on a nil value");
		}
		LuaScriptMgr.Push(L, obj._isLoad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__rd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _rd");
			else
				LuaDLL.luaL_error(L, "attempt to index _rd on a nil value");
		}
		// _rd is pushed with PushObject, the same call the constructor callback uses for the new
		// BaseRender, rather than with the Push overloads the other getters use.
		LuaScriptMgr.PushObject(L, obj._rd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__reloadTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _reloadTime");
			else
				LuaDLL.luaL_error(L, "attempt to index _reloadTime on a nil value");
		}
		LuaScriptMgr.Push(L, obj._reloadTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__canClear(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _canClear");
			else
				LuaDLL.luaL_error(L, "attempt to index _canClear on a nil value");
		}
		LuaScriptMgr.Push(L, obj._canClear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Radius");
			else
				LuaDLL.luaL_error(L, "attempt to index Radius on a nil value");
		}
		LuaScriptMgr.Push(L, obj.Radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Height");
			else
				LuaDLL.luaL_error(L, "attempt to index Height on a nil value");
		}
		LuaScriptMgr.Push(L, obj.Height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_oneScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name oneScale");
			else
				LuaDLL.luaL_error(L, "attempt to index oneScale on a nil value");
		}
		LuaScriptMgr.Push(L, obj.oneScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RenderType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RenderType");
			else
				LuaDLL.luaL_error(L, "attempt to index RenderType on a nil value");
		}
		LuaScriptMgr.Push(L, obj.RenderType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UID");
			else
				LuaDLL.luaL_error(L, "attempt to index UID on a nil value");
		}
		LuaScriptMgr.Push(L, obj.UID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ObName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ObName");
			else
				LuaDLL.luaL_error(L, "attempt to index ObName on a nil value");
		}
		LuaScriptMgr.Push(L, obj.ObName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name gameObject");
			else
				LuaDLL.luaL_error(L, "attempt to index gameObject on a nil value");
		}
		LuaScriptMgr.Push(L, obj.gameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_oneGameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name oneGameObject");
			else
				LuaDLL.luaL_error(L, "attempt to index oneGameObject on a nil value");
		}
		LuaScriptMgr.Push(L, obj.oneGameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Visible(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Visible");
			else
				LuaDLL.luaL_error(L, "attempt to index Visible on a nil value");
		}
		LuaScriptMgr.Push(L, obj.Visible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Layer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Layer");
			else
				LuaDLL.luaL_error(L, "attempt to index Layer on a nil value");
		}
		LuaScriptMgr.Push(L, obj.Layer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Pos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Pos");
			else
				LuaDLL.luaL_error(L, "attempt to index Pos on a nil value");
		}
		LuaScriptMgr.Push(L, obj.Pos);
		return 1;
	}

	/// <summary>
	/// Shows the pattern every setter follows. It runs the same null check as the getters, then
	/// reads the new value from slot 3. Slot 2 holds the member name, matching Lua's (table, key,
	/// value) order for assignment. It pushes nothing and returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mgr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name mgr");
			else
				LuaDLL.luaL_error(L, "attempt to index mgr on a nil value");
		}
		// The (int) cast truncates toward zero, so 3.8 stores 3 and -3.8 stores -3. _reloadTime
		// and Layer are converted the same way.
		obj.mgr = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isDispose(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isDispose");
			else
				LuaDLL.luaL_error(L, "attempt to index isDispose on a nil value");
		}
		obj.isDispose = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isLoad(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _isLoad");
			else
				LuaDLL.luaL_error(L, "attempt to index _isLoad on a nil value");
		}
		obj._isLoad = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__rd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _rd");
			else
				LuaDLL.luaL_error(L, "attempt to index _rd on a nil value");
		}
		// Accepts only a RenderData from slot 3, the same type StartLoad takes as its first
		// argument.
		obj._rd = (Zero.Game.RenderData)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Game.RenderData));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__reloadTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _reloadTime");
			else
				LuaDLL.luaL_error(L, "attempt to index _reloadTime on a nil value");
		}
		obj._reloadTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__canClear(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _canClear");
			else
				LuaDLL.luaL_error(L, "attempt to index _canClear on a nil value");
		}
		obj._canClear = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Radius");
			else
				LuaDLL.luaL_error(L, "attempt to index Radius on a nil value");
		}
		// Radius and Height are narrowed from Lua's double to float, so only about seven
		// significant digits survive. For example, 1.23456789 is stored close to 1.234568.
		obj.Radius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Height");
			else
				LuaDLL.luaL_error(L, "attempt to index Height on a nil value");
		}
		obj.Height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ObName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ObName");
			else
				LuaDLL.luaL_error(L, "attempt to index ObName on a nil value");
		}
		obj.ObName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Layer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Layer");
			else
				LuaDLL.luaL_error(L, "attempt to index Layer on a nil value");
		}
		obj.Layer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Pos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Pos");
			else
				LuaDLL.luaL_error(L, "attempt to index Pos on a nil value");
		}
		// The only member set from a vector: GetVector3 reads slot 3 as a Vector3, and the result
		// is assigned to Pos.
		obj.Pos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}


	/// <summary>
	/// Method callbacks count the instance as an argument, so CheckArgsCount(L, 2) means the
	/// instance plus one bool. GetNetObjectSelf takes the instance from slot 1 and uses the type
	/// name in its error message when that slot is wrong.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.BaseRender");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetVisible(arg0);
		return 0;
	}

	/// <summary>
	/// Called from Lua as obj:Update(x): the colon puts obj in slot 1 and x in slot 2. The number
	/// is narrowed to float before the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.BaseRender");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(arg0);
		return 0;
	}

	/// <summary>
	/// The only overloaded method here, and it always needs exactly two arguments. The string check
	/// runs first, so an argument that passes it never reaches the int branch. Both branches push
	/// the returned Transform. Any other argument shape raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMount(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Zero.Game.BaseRender), typeof(string)))
		{
			Zero.Game.BaseRender obj = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.BaseRender");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.Transform o = obj.getMount(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Zero.Game.BaseRender), typeof(int)))
		{
			Zero.Game.BaseRender obj = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.BaseRender");
			// After CheckTypes matches, this branch reads the number straight from the stack and
			// truncates it toward zero; for example, 2.5 looks up mount 2.
			int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			UnityEngine.Transform o = obj.getMount(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.BaseRender.getMount");
		return 0;
	}

	/// <summary>
	/// Takes only the instance, so any extra argument fails CheckArgsCount before Dispose is
	/// called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.BaseRender");
		obj.Dispose();
		return 0;
	}

	/// <summary>
	/// Expects three slots in order: the instance, a RenderData and a bool. The count is checked
	/// before any conversion, so a call with the wrong arity never reaches StartLoad.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.BaseRender");
		Zero.Game.RenderData arg0 = (Zero.Game.RenderData)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderData));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.StartLoad(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// The number in slot 2 is truncated toward zero before ReLoad gets it; for example, 4.9 passes
	/// 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.BaseRender");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ReLoad(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards one bool from slot 2 to LogicStay after the instance and argument count are
	/// checked.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogicStay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.BaseRender");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.LogicStay(arg0);
		return 0;
	}

	/// <summary>
	/// Callable from Lua with just the instance, so scripts can invoke OnFinishLoad directly; it
	/// pushes nothing and returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFinishLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.BaseRender obj = (Zero.Game.BaseRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.BaseRender");
		obj.OnFinishLoad();
		return 0;
	}
}
