/*
 * Binds BubbleObjectPool, a plain object with a static Instance, for Lua. Scripts obtain a pool
 * either through New, which accepts zero arguments only, or through Instance. They then call Init,
 * AddBubble, RemoveBubble and AddPreInitPlayer on it. OnLoaded and OnReset are delegate fields
 * that take a GameObject. Their setters accept either an existing .NET delegate or a Lua function;
 * a Lua function is wrapped so the pool can call back into the script with the GameObject as the
 * only argument.
 */
using LuaInterface;
using System;
using UnityEngine;
using MELRAVO.Game.Prop;

public class XG_Game_Prop_BubbleObjectPoolWrap
{
	/// <summary>
	/// Cached type object returned by GetClassType.
	/// </summary>
	private static Type classType = typeof(BubbleObjectPool);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Init", new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.Init)),
			new LuaMethod("AddBubble", new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.AddBubble)),
			new LuaMethod("RemoveBubble", new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.RemoveBubble)),
			new LuaMethod("AddPreInitPlayer", new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.AddPreInitPlayer)),
			new LuaMethod("New", new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap._CreateXG_Game_Prop_BubbleObjectPool)),
			new LuaMethod("GetClassType", new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.GetClassType))
		};
		// OnLoaded and OnReset are readable and writable. Instance has no setter, so it is
		// read-only.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("OnLoaded", new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.get_OnLoaded), new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.set_OnLoaded)),
			new LuaField("OnReset", new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.get_OnReset), new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.set_OnReset)),
			new LuaField("Instance", new LuaCSFunction(XG_Game_Prop_BubbleObjectPoolWrap.get_Instance), null)
		};
		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Prop.BubbleObjectPool", typeof(BubbleObjectPool), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateXG_Game_Prop_BubbleObjectPool(IntPtr L)
	{
		// lua_gettop gives the argument count. Only zero arguments builds a pool; for example,
		// New(1) raises an error.
		int num = LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			BubbleObjectPool o = new BubbleObjectPool();
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: MELRAVO.Game.Prop.BubbleObjectPool.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, XG_Game_Prop_BubbleObjectPoolWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnLoaded(IntPtr L)
	{
		// The receiver is in slot 1. A direct cast throws on a wrong type, and nil becomes null
		// and is reported by the branch below.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleObjectPool bubbleObjectPool = (BubbleObjectPool)luaObject;
		if (bubbleObjectPool == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnLoaded");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnLoaded on a nil value");
			}
		}
		// Pushes whichever delegate was assigned last, whether it came from .NET or from a wrapped
		// Lua function.
		LuaScriptMgr.Push(L, bubbleObjectPool.OnLoaded);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnReset(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleObjectPool bubbleObjectPool = (BubbleObjectPool)luaObject;
		if (bubbleObjectPool == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnReset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnReset on a nil value");
			}
		}
		LuaScriptMgr.Push(L, bubbleObjectPool.OnReset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		// Pushes the static Instance; no receiver argument is read.
		LuaScriptMgr.PushObject(L, BubbleObjectPool.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnLoaded(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleObjectPool bubbleObjectPool = (BubbleObjectPool)luaObject;
		if (bubbleObjectPool == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnLoaded");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnLoaded on a nil value");
			}
		}
		// Slot 3 holds the assigned value. Anything other than a Lua function is fetched as an
		// OnLoadedHandler delegate.
		LuaTypes luaTypes2 = LuaDLL.lua_type(L, 3);
		if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
		{
			// Plain assignment replaces any earlier handler rather than adding to it.
			bubbleObjectPool.OnLoaded = (BubbleObjectPool.OnLoadedHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(BubbleObjectPool.OnLoadedHandler));
		}
		else
		{
			// The closure captures func and the state pointer L from this setter call, and it uses
			// both every time the pool fires OnLoaded.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			bubbleObjectPool.OnLoaded = delegate(UnityEngine.GameObject param0)
			{
				// Opens a protected call frame and pushes the GameObject. PCall then runs the
				// function with 1 argument, and EndPCall restores the stack to the saved top.
				int lastFunction = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(lastFunction, 1);
				func.EndPCall(lastFunction);
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnReset(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleObjectPool bubbleObjectPool = (BubbleObjectPool)luaObject;
		if (bubbleObjectPool == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnReset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnReset on a nil value");
			}
		}
		// Same pattern as OnLoaded, but for the OnResetHandler type: a non-function value is taken
		// as a delegate, and a Lua function is wrapped.
		LuaTypes luaTypes2 = LuaDLL.lua_type(L, 3);
		if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
		{
			bubbleObjectPool.OnReset = (BubbleObjectPool.OnResetHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(BubbleObjectPool.OnResetHandler));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			bubbleObjectPool.OnReset = delegate(UnityEngine.GameObject param0)
			{
				int lastFunction = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(lastFunction, 1);
				func.EndPCall(lastFunction);
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		// Init takes only the object, so the argument count is 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BubbleObjectPool bubbleObjectPool = (BubbleObjectPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Prop.BubbleObjectPool");
		bubbleObjectPool.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddBubble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BubbleObjectPool bubbleObjectPool = (BubbleObjectPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Prop.BubbleObjectPool");
		// AddBubble returns a GameObject, which is pushed as the single result.
		UnityEngine.GameObject gameObject = bubbleObjectPool.AddBubble();
		LuaScriptMgr.Push(L, gameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveBubble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BubbleObjectPool bubbleObjectPool = (BubbleObjectPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Prop.BubbleObjectPool");
		// Argument 2 must be a Unity GameObject; it is fetched with GetUnityObject before being
		// handed to the pool.
		UnityEngine.GameObject go = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		bubbleObjectPool.RemoveBubble(go);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddPreInitPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BubbleObjectPool bubbleObjectPool = (BubbleObjectPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Prop.BubbleObjectPool");
		// The Lua number is truncated to int before it is passed, so 2.9 becomes 2.
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		bubbleObjectPool.AddPreInitPlayer(num);
		return 0;
	}
}
