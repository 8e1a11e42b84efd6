/*
 * Exposes the static members of Game.DataManager.SerializerUtils to Lua through LuaInterface.
 * Register binds each Lua-side name to a callback. Each callback reads its arguments off the Lua
 * stack, calls the matching C# method and pushes any result back. It returns how many values it
 * pushed.
 */
using System;
using LuaInterface;

public class Game_DataManager_SerializerUtilsWrap
{
	public Game_DataManager_SerializerUtilsWrap()
	{
	}

	/// <summary>
	/// Cached once so that GetClassType can push the same Type each time.
	/// </summary>
	private static Type classType = typeof(Game.DataManager.SerializerUtils);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("binaryDerialize", binaryDerialize),
			new LuaMethod("jsonDerialize", jsonDerialize),
			new LuaMethod("Serialize", Serialize),
			new LuaMethod("New", _CreateGame_DataManager_SerializerUtils),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[0];

		// The library is registered under the full dotted name, with object as its base type and
		// no fields.
		LuaScriptMgr.RegisterLib(L, "Game.DataManager.SerializerUtils", typeof(Game.DataManager.SerializerUtils), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGame_DataManager_SerializerUtils(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments, so any argument count above zero raises a Lua error instead.
		if (count == 0)
		{
			Game.DataManager.SerializerUtils obj = new Game.DataManager.SerializerUtils();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Game.DataManager.SerializerUtils.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int binaryDerialize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single argument must be a Lua array of numbers, read as bytes.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 1);
		object obj = Game.DataManager.SerializerUtils.binaryDerialize(arg0);
		LuaScriptMgr.PushVarObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int jsonDerialize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 1);
		object obj = Game.DataManager.SerializerUtils.jsonDerialize(arg0);
		LuaScriptMgr.PushVarObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Serialize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		Game.DataManager.SerializerUtils.Serialize(arg0, arg1);
		// Nothing is pushed, so the Lua call returns no values.
		return 0;
	}
}
