/*
 * Exposes EffectItem to Lua. Register lists the callable methods and the fields with their getters
 * and setters and registers them under the full type name; each callback reads its arguments from
 * the Lua stack, with the item itself at index 1, calls the C# member and returns how many values
 * it pushed back.
 */
using System;
using UnityEngine;
using LuaInterface;
using Zero.Game.Effect;
using Zero.ZeroEngine.Base;

public class Zero_Game_Effect_EffectItemWrap
{
	static Type classType = typeof(EffectItem);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("StartLoad", StartLoad),
			new LuaMethod("EffectOK", EffectOK),
			new LuaMethod("Cancel", Cancel),
			new LuaMethod("UnInstal", UnInstal),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("New", _CreateZero_Game_Effect_EffectItem),
			new LuaMethod("GetClassType", GetClassType),
		};

		// uid, oneGameObject and gameObject have no setter, so Lua can only read them; only Pos
		// can be written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Pos", get_Pos, set_Pos),
			new LuaField("uid", get_uid, null),
			new LuaField("oneGameObject", get_oneGameObject, null),
			new LuaField("gameObject", get_gameObject, null),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Effect.EffectItem", typeof(EffectItem), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Effect_EffectItem(IntPtr L)
	{
		// New picks a constructor by argument count: 1 gives uid only, 2 adds a path, 3 adds a
		// path and a position; any other count raises a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			ulong uid = (ulong)LuaScriptMgr.GetNumber(L, 1);
			LuaScriptMgr.PushObject(L, new EffectItem(uid));
			return 1;
		}
		else if (count == 2)
		{
			ulong uid = (ulong)LuaScriptMgr.GetNumber(L, 1);
			string path = LuaScriptMgr.GetString(L, 2);
			LuaScriptMgr.PushObject(L, new EffectItem(uid, path));
			return 1;
		}
		else if (count == 3)
		{
			ulong uid = (ulong)LuaScriptMgr.GetNumber(L, 1);
			string path = LuaScriptMgr.GetString(L, 2);
			Vector3 pos = LuaScriptMgr.GetVector3(L, 3);
			LuaScriptMgr.PushObject(L, new EffectItem(uid, path, pos));
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Effect.EffectItem.New");
		// luaL_error raises the Lua error; the return exists because the callback must return an
		// int.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Used by field accessors; a missing object gives a Lua error that tells a table lacking the
	/// member apart from a nil or other value.
	/// </summary>
	static EffectItem GetSelf(IntPtr L, string member)
	{
		EffectItem obj = (EffectItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name " + member);
			else
				LuaDLL.luaL_error(L, "attempt to index " + member + " on a nil value");
		}

		return obj;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Pos(IntPtr L)
	{
		EffectItem obj = GetSelf(L, "Pos");
		LuaScriptMgr.Push(L, obj.Pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uid(IntPtr L)
	{
		EffectItem obj = GetSelf(L, "uid");
		LuaScriptMgr.Push(L, obj.uid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_oneGameObject(IntPtr L)
	{
		EffectItem obj = GetSelf(L, "oneGameObject");
		LuaScriptMgr.Push(L, obj.oneGameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		EffectItem obj = GetSelf(L, "gameObject");
		LuaScriptMgr.Push(L, obj.gameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Pos(IntPtr L)
	{
		EffectItem obj = GetSelf(L, "Pos");
		// The new value sits at stack index 3, after the object at index 1.
		obj.Pos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLoad(IntPtr L)
	{
		// The count includes the item itself, so StartLoad needs exactly the item and a path.
		LuaScriptMgr.CheckArgsCount(L, 2);
		EffectItem obj = (EffectItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Effect.EffectItem");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		obj.StartLoad(path);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EffectOK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EffectItem obj = (EffectItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Effect.EffectItem");
		// Lets Lua feed a load result in by hand; index 2 must hold a LoadResult object.
		LoadResult res = (LoadResult)LuaScriptMgr.GetNetObject(L, 2, typeof(LoadResult));
		obj.EffectOK(res);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cancel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectItem obj = (EffectItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Effect.EffectItem");
		obj.Cancel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnInstal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectItem obj = (EffectItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Effect.EffectItem");
		obj.UnInstal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectItem obj = (EffectItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Effect.EffectItem");
		// Calls the Dispose declared on EffectItem, since obj is typed as EffectItem.
		obj.Dispose();
		return 0;
	}
}
