/*
 * Binds TriggerCtrl into Lua through LuaScriptMgr under the name Zero.Game.Role.TriggerCtrl. Each
 * callback reads its arguments from the Lua stack, calls the C# member and returns how many values
 * it pushed. Property callbacks locate the instance with GetSelf, while method callbacks first
 * check the argument count, which includes self in slot 1, and then fetch the instance with
 * GetNetObjectSelf.
 */
using System;
using LuaInterface;
using UnityEngine;
using Zero.Game.Role;

public class Zero_Game_Role_TriggerCtrlWrap
{
	private static Type classType = typeof(TriggerCtrl);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Dispose", new LuaCSFunction(Dispose)),
			new LuaMethod("Trigger", new LuaCSFunction(Trigger)),
			new LuaMethod("Update", new LuaCSFunction(Update)),
			new LuaMethod("New", new LuaCSFunction(_CreateZero_Game_Role_TriggerCtrl)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};

		// Tri has a null setter, so Lua can read it but not assign it; Radius and Active write
		// through to the wrapped TriggerRender.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Tri", new LuaCSFunction(get_Tri), null),
			new LuaField("Radius", new LuaCSFunction(get_Radius), new LuaCSFunction(set_Radius)),
			new LuaField("Active", new LuaCSFunction(get_Active), new LuaCSFunction(set_Active)),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.TriggerCtrl", typeof(TriggerCtrl), methods, fields, typeof(object));
	}

	/// <summary>
	/// Takes the instance from slot 1; if none is found it raises a Lua error, reported as an
	/// unknown member when slot 1 is a table and as indexing nil for any other value.
	/// </summary>
	private static TriggerCtrl GetSelf(IntPtr L, string member)
	{
		TriggerCtrl obj = (TriggerCtrl)LuaScriptMgr.GetLuaObject(L, 1);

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
	private static int _CreateZero_Game_Role_TriggerCtrl(IntPtr L)
	{
		// New takes exactly one argument, the TriggerRender to wrap; any other count raises a Lua
		// error.
		if (LuaDLL.lua_gettop(L) == 1)
		{
			TriggerRender render = (TriggerRender)LuaScriptMgr.GetNetObject(L, 1, typeof(TriggerRender));
			TriggerCtrl obj = new TriggerCtrl(render);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Role.TriggerCtrl.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Tri(IntPtr L)
	{
		TriggerCtrl obj = GetSelf(L, "Tri");
		// The cast selects the UnityEngine.Object overload of Push for the GameObject.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.Tri);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Radius(IntPtr L)
	{
		TriggerCtrl obj = GetSelf(L, "Radius");
		LuaScriptMgr.Push(L, obj.Radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Active(IntPtr L)
	{
		TriggerCtrl obj = GetSelf(L, "Active");
		LuaScriptMgr.Push(L, obj.Active);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Radius(IntPtr L)
	{
		TriggerCtrl obj = GetSelf(L, "Radius");
		// The new value is read from slot 3 because a Lua field assignment passes the object, the
		// key, then the value.
		obj.Radius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Active(IntPtr L)
	{
		TriggerCtrl obj = GetSelf(L, "Active");
		obj.Active = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TriggerCtrl obj = (TriggerCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.TriggerCtrl");
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Trigger(IntPtr L)
	{
		// Two slots: self and the Collider, which is fetched as a Unity object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TriggerCtrl obj = (TriggerCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.TriggerCtrl");
		Collider other = (Collider)LuaScriptMgr.GetUnityObject(L, 2, typeof(Collider));
		obj.Trigger(other);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TriggerCtrl obj = (TriggerCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.TriggerCtrl");
		// dt is read as a Lua number and narrowed to float before being forwarded to the render's
		// Update.
		float dt = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(dt);
		return 0;
	}
}
