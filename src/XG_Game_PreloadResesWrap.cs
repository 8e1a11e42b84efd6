/*
 * Binds the PreloadReses class for Lua as MELRAVO.Game.PreloadReses. Scripts cannot construct it,
 * because New raises an error; the static Instance field supplies the object instead. Preload
 * takes a completion callback from the script. GetRes maps a PreloadResType value to a loaded
 * UnityEngine.Object, which ties this binding to the enum table.
 */
using LuaInterface;
using System;
using UnityEngine;
using MELRAVO.Game;

public class XG_Game_PreloadResesWrap
{
	/// <summary>
	/// Cached type object handed back to scripts by GetClassType.
	/// </summary>
	private static Type classType = typeof(PreloadReses);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Preload", new LuaCSFunction(XG_Game_PreloadResesWrap.Preload)),
			new LuaMethod("GetRes", new LuaCSFunction(XG_Game_PreloadResesWrap.GetRes)),
			new LuaMethod("New", new LuaCSFunction(XG_Game_PreloadResesWrap._CreateXG_Game_PreloadReses)),
			new LuaMethod("GetClassType", new LuaCSFunction(XG_Game_PreloadResesWrap.GetClassType))
		};
		// Instance has a getter and a null setter, so scripts can read it but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", new LuaCSFunction(XG_Game_PreloadResesWrap.get_Instance), null)
		};
		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.PreloadReses", typeof(PreloadReses), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateXG_Game_PreloadReses(IntPtr L)
	{
		// luaL_error raises a Lua error in place of a constructor, so New never yields an object.
		LuaDLL.luaL_error(L, "MELRAVO.Game.PreloadReses class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, XG_Game_PreloadResesWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, PreloadReses.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Preload(IntPtr L)
	{
		// Two arguments are needed: the object itself, which a colon call passes first, and the
		// callback.
		LuaScriptMgr.CheckArgsCount(L, 2);
		PreloadReses preloadReses = (PreloadReses)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.PreloadReses");
		Action act = null;
		LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
		// A value that is not a Lua function is taken as an existing .NET Action. A Lua function
		// is wrapped in a closure that calls it with no arguments whenever PreloadReses invokes
		// the action.
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			act = (Action)LuaScriptMgr.GetNetObject(L, 2, typeof(Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			act = delegate()
			{
				func.Call();
			};
		}
		preloadReses.Preload(act);
		// Returns 0 because Preload gives the script no results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PreloadReses preloadReses = (PreloadReses)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.PreloadReses");
		// Argument 2 is fetched as a PreloadResType object and unboxed through int before it
		// becomes the enum again.
		PreloadResType type = (PreloadResType)((int)LuaScriptMgr.GetNetObject(L, 2, typeof(PreloadResType)));
		UnityEngine.Object res = preloadReses.GetRes(type);
		LuaScriptMgr.Push(L, res);
		return 1;
	}
}
