/*
 * Binds TriggerRender into Lua under the name Zero.Game.Role.TriggerRender, registered with
 * BaseRender as its base type. New builds a render from a numeric id, method callbacks forward
 * straight to the C# object, and all three fields can be read and written. Each method callback
 * checks its argument count, self included, before fetching the instance from slot 1; field
 * callbacks find it through GetSelf instead.
 */
using System;
using LuaInterface;
using UnityEngine;
using Zero.Game;
using Zero.Game.Role;

public class Zero_Game_Role_TriggerRenderWrap
{
	private static Type classType = typeof(TriggerRender);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Update", new LuaCSFunction(Update)),
			new LuaMethod("Dispose", new LuaCSFunction(Dispose)),
			new LuaMethod("StartLoad", new LuaCSFunction(StartLoad)),
			new LuaMethod("ReLoad", new LuaCSFunction(ReLoad)),
			new LuaMethod("LogicStay", new LuaCSFunction(LogicStay)),
			new LuaMethod("OnFinishLoad", new LuaCSFunction(OnFinishLoad)),
			new LuaMethod("New", new LuaCSFunction(_CreateZero_Game_Role_TriggerRender)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("TriggerActive", new LuaCSFunction(get_TriggerActive), new LuaCSFunction(set_TriggerActive)),
			new LuaField("Radius", new LuaCSFunction(get_Radius), new LuaCSFunction(set_Radius)),
			new LuaField("Height", new LuaCSFunction(get_Height), new LuaCSFunction(set_Height)),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.TriggerRender", typeof(TriggerRender), methods, fields, typeof(BaseRender));
	}

	/// <summary>
	/// Reads the instance from slot 1 and, when it is null, raises a Lua error that says unknown
	/// member for a table and indexing nil for any other value.
	/// </summary>
	private static TriggerRender GetSelf(IntPtr L, string member)
	{
		TriggerRender obj = (TriggerRender)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name " + member);
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index " + member + " on a nil value");
			}
		}

		return obj;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateZero_Game_Role_TriggerRender(IntPtr L)
	{
		if (LuaDLL.lua_gettop(L) == 1)
		{
			// The id arrives as a Lua number and is converted to ulong, dropping any fraction:
			// 12.9 becomes 12.
			ulong id = (ulong)LuaScriptMgr.GetNumber(L, 1);
			TriggerRender obj = new TriggerRender(id);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Role.TriggerRender.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TriggerActive(IntPtr L)
	{
		TriggerRender obj = GetSelf(L, "TriggerActive");
		LuaScriptMgr.Push(L, obj.TriggerActive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Radius(IntPtr L)
	{
		TriggerRender obj = GetSelf(L, "Radius");
		LuaScriptMgr.Push(L, obj.Radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Height(IntPtr L)
	{
		TriggerRender obj = GetSelf(L, "Height");
		LuaScriptMgr.Push(L, obj.Height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TriggerActive(IntPtr L)
	{
		TriggerRender obj = GetSelf(L, "TriggerActive");
		// Field setters read slot 3, the value in Lua's object, key, value order for an
		// assignment.
		obj.TriggerActive = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Radius(IntPtr L)
	{
		TriggerRender obj = GetSelf(L, "Radius");
		obj.Radius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Height(IntPtr L)
	{
		TriggerRender obj = GetSelf(L, "Height");
		// Set Height before OnFinishLoad runs, since that call places the center point at this
		// height.
		obj.Height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		// A count of two is self plus dt; dt is narrowed to float.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TriggerRender obj = (TriggerRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.TriggerRender");
		float dt = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(dt);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Dispose takes self only and releases resources through the base DisposeResource.
		TriggerRender obj = (TriggerRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.TriggerRender");
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartLoad(IntPtr L)
	{
		// Three slots: self, the RenderData in slot 2, and the isCompleteMove flag in slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		TriggerRender obj = (TriggerRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.TriggerRender");
		RenderData data = (RenderData)LuaScriptMgr.GetNetObject(L, 2, typeof(RenderData));
		bool isCompleteMove = LuaScriptMgr.GetBoolean(L, 3);
		obj.StartLoad(data, isCompleteMove);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TriggerRender obj = (TriggerRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.TriggerRender");
		// The index is converted to int, so a fractional Lua number is truncated, e.g. 2.7 becomes
		// 2.
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ReLoad(index);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LogicStay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TriggerRender obj = (TriggerRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.TriggerRender");
		// LogicStay takes one flag after self and passes it to the base SetLogicActive.
		bool active = LuaScriptMgr.GetBoolean(L, 2);
		obj.LogicStay(active);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnFinishLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// obj is typed TriggerRender, so this reaches the hiding OnFinishLoad that sets the
		// collider and center point, not the base version.
		TriggerRender obj = (TriggerRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.TriggerRender");
		obj.OnFinishLoad();
		return 0;
	}
}
