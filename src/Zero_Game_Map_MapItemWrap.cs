/*
 * Exposes MapItem to Lua scripts under the name Zero.Game.Map.MapItem. Register builds a table of
 * callbacks and a read-only Done field and passes them, with the type, to
 * LuaScriptMgr.RegisterLib. Each callback follows the Lua C-function convention. It reads the
 * MapItem from stack slot 1 and any arguments after it, forwards the call to the matching MapItem
 * method, and returns how many values it pushed back. Register must run on a Lua state before
 * scripts on that state can use these names.
 */
using System;
using LuaInterface;
using Zero.Game.Map;

public class Zero_Game_Map_MapItemWrap
{
	/// <summary>
	/// Cached Type value that GetClassType hands back to Lua.
	/// </summary>
	static Type classType = typeof(MapItem);

	public static void Register(IntPtr L)
	{
		// New and GetClassType do not read an instance from the stack. Every other entry expects a
		// MapItem in slot 1, so Lua calls those with colon syntax, such as item:Cancel().
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("StartLoad", StartLoad),
			new LuaMethod("ReLoad", ReLoad),
			new LuaMethod("MapOK", MapOK),
			new LuaMethod("LightMapOK", LightMapOK),
			new LuaMethod("MapDataOK", MapDataOK),
			new LuaMethod("TotalOK", TotalOK),
			new LuaMethod("Cancel", Cancel),
			new LuaMethod("UnInstal", UnInstal),
			new LuaMethod("Update", Update),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("New", _CreateZero_Game_Map_MapItem),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The getter is paired with a null setter, so Done can be read from Lua but not assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Done", get_Done, null),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Map.MapItem", typeof(MapItem), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// MonoPInvokeCallback lets native Lua code call this static method under ahead-of-time
	/// compilation. With zero stack values, New pushes a fresh MapItem and returns 1; any argument
	/// makes it raise a Lua error instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Map_MapItem(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Zero.Game.Map.MapItem obj = new Zero.Game.Map.MapItem();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Map.MapItem.New");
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
	static int get_Done(IntPtr L)
	{
		// Slot 1 holds the object being indexed.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)o;

		// When no object comes back, the error text depends on the Lua type in slot 1: a table
		// gets an unknown-member message, and any other type gets the nil-index message.
		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Done");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Done on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Done);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLoad(IntPtr L)
	{
		// item:StartLoad(data) puts two values on the stack, self and the MapData, so the count
		// must be exactly 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		Zero.Game.Map.MapData arg0 = (Zero.Game.Map.MapData)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.Map.MapData));
		obj.StartLoad(arg0);
		// Returning 0 tells Lua that no results were pushed; every void wrapper here does the
		// same.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		obj.ReLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MapOK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		// MapOK, LightMapOK and MapDataOK share this shape, taking one LoadResult object after
		// self.
		Zero.ZeroEngine.Base.LoadResult arg0 = (Zero.ZeroEngine.Base.LoadResult)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Base.LoadResult));
		obj.MapOK(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LightMapOK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		Zero.ZeroEngine.Base.LoadResult arg0 = (Zero.ZeroEngine.Base.LoadResult)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Base.LoadResult));
		obj.LightMapOK(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MapDataOK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		Zero.ZeroEngine.Base.LoadResult arg0 = (Zero.ZeroEngine.Base.LoadResult)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Base.LoadResult));
		obj.MapDataOK(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TotalOK(IntPtr L)
	{
		// TotalOK, Cancel, UnInstal, ReLoad and Dispose take only self, so their count check is 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		obj.TotalOK();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cancel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		obj.Cancel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnInstal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		obj.UnInstal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		// The Lua number is read through GetNumber and cast to float before it reaches
		// MapItem.Update.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Map.MapItem obj = (Zero.Game.Map.MapItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Map.MapItem");
		obj.Dispose();
		return 0;
	}
}
