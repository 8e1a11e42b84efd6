/*
 * Bridges Lua scripts to the static API of Zero.Game.AI.AIUtil, whose reader and writer objects
 * are exposed by the ReadUtil and WriteUtil wrappers. Register binds each name to a callback.
 * Callbacks check the argument count, convert Lua values from the stack, call AIUtil and push any
 * result. They return the number of values pushed, which is 0 for the void calls. _reader is a
 * static field, so its getter and setter work on one value shared by every Lua and C# caller.
 */
using System;
using LuaInterface;

public class Zero_Game_AI_AIUtilWrap
{
	public Zero_Game_AI_AIUtilWrap()
    {
    }

	private static Type classType = typeof(Zero.Game.AI.AIUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("NewReaderByFile", NewReaderByFile),
			new LuaMethod("NewReaderByBytes", NewReaderByBytes),
			new LuaMethod("NewWriterByFile", NewWriterByFile),
			new LuaMethod("CloseReader", CloseReader),
			new LuaMethod("LoadAI", LoadAI),
			new LuaMethod("Exists", Exists),
			new LuaMethod("New", _CreateZero_Game_AI_AIUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// _reader is registered with both a getter and a setter, so Lua can read it and also
		// replace the static AIUtil field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_reader", get__reader, set__reader),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.AI.AIUtil", typeof(Zero.Game.AI.AIUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_AI_AIUtil(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Zero.Game.AI.AIUtil obj = new Zero.Game.AI.AIUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.AI.AIUtil.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__reader(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, Zero.Game.AI.AIUtil._reader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__reader(IntPtr L)
	{
		// The new value is taken from stack slot 3; slots 1 and 2 are not inspected. GetNetObject
		// is asked for a ReadUtil, so the assigned value has to be a wrapped ReadUtil object.
		Zero.Game.AI.AIUtil._reader = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Game.AI.AIUtil.ReadUtil));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewReaderByFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil o = Zero.Game.AI.AIUtil.NewReaderByFile(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewReaderByBytes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetArrayNumber builds the byte[] from the Lua value in slot 1, so a table of numbers is
		// expected there rather than a string.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil o = Zero.Game.AI.AIUtil.NewReaderByBytes(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewWriterByFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Zero.Game.AI.AIUtil.WriteUtil o = Zero.Game.AI.AIUtil.NewWriterByFile(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseReader(IntPtr L)
	{
		// The call is checked for exactly zero arguments, because CloseReader works only on
		// AIUtil's own state.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Zero.Game.AI.AIUtil.CloseReader();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The callback may arrive as a C# delegate or as a Lua function, and the Lua type in slot
		// 2 picks the branch.
		System.Action arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 // Anything other than a Lua function, such as a System.Action already pushed from C#,
			 // is fetched as a .NET object of that delegate type.
			 arg1 = (System.Action)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// A Lua function is wrapped in a closure that calls it with no arguments. The closure
			// holds the LuaFunction, which keeps it reachable for as long as the Action is.
			arg1 = () =>{ func.Call();};
		}

		Zero.Game.AI.AIUtil.LoadAI(arg0,arg1);
		// Nothing is pushed, so LoadAI returns no values to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = Zero.Game.AI.AIUtil.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
