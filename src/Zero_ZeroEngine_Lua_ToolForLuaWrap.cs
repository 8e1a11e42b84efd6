/// <summary>
/// Exposes ToolForLua's static helpers and its parameterless constructor to Lua scripts by
/// registering one C-function callback per name through LuaScriptMgr.RegisterLib. Each callback
/// checks the argument count, reads the arguments from the Lua stack in slot order, and forwards
/// them unchanged to the matching ToolForLua method. It then pushes any result and returns the
/// number of values pushed. The conversion helpers take a single untyped argument, the component
/// lookups take a string, a GameObject and a bool, and the timestamp helper takes a number and
/// returns a string. No state is kept apart from the cached Type.
/// </summary>
public class Zero_ZeroEngine_Lua_ToolForLuaWrap
{
	public Zero_ZeroEngine_Lua_ToolForLuaWrap() { }
	/// <summary>
	/// Computed once when the wrapper type is initialized and pushed by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(Zero.ZeroEngine.Lua.ToolForLua);

	public static void Register(System.IntPtr L)
	{LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("ToGameObject", new LuaInterface.LuaCSFunction(ToGameObject)),
		new LuaMethod("ToInt", new LuaInterface.LuaCSFunction(ToInt)),
		new LuaMethod("ToUInt", new LuaInterface.LuaCSFunction(ToUInt)),
		new LuaMethod("ToByte", new LuaInterface.LuaCSFunction(ToByte)),
		new LuaMethod("GetComponentsInParent", new LuaInterface.LuaCSFunction(GetComponentsInParent)),
		new LuaMethod("GetComponentsInChildren", new LuaInterface.LuaCSFunction(GetComponentsInChildren)),
		new LuaMethod("ThrowException", new LuaInterface.LuaCSFunction(ThrowException)),
		new LuaMethod("StampToDataTime", new LuaInterface.LuaCSFunction(StampToDataTime)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateZero_ZeroEngine_Lua_ToolForLua)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
	};

	// The field table is empty, so scripts reach ToolForLua only through the functions registered
	// above.
	LuaField[] fields = new LuaField[]{
	};

	LuaScriptMgr.RegisterLib(L, "Zero.ZeroEngine.Lua.ToolForLua", typeof(Zero.ZeroEngine.Lua.ToolForLua), regs, fields, typeof(object));}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateZero_ZeroEngine_Lua_ToolForLua(System.IntPtr L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// New takes no arguments. Any other count raises a Lua error instead of building an
		// instance.
		if (count == 0)
		{
			Zero.ZeroEngine.Lua.ToolForLua obj = new Zero.ZeroEngine.Lua.ToolForLua();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Zero.ZeroEngine.Lua.ToolForLua.New");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToGameObject(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetVarObject passes the argument through untyped, so deciding how to turn it into a
		// GameObject is left to ToolForLua; ToInt, ToUInt and ToByte follow the same pattern.
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		UnityEngine.GameObject o = Zero.ZeroEngine.Lua.ToolForLua.ToGameObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToInt(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		int o = Zero.ZeroEngine.Lua.ToolForLua.ToInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToUInt(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		uint o = Zero.ZeroEngine.Lua.ToolForLua.ToUInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToByte(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		byte o = Zero.ZeroEngine.Lua.ToolForLua.ToByte(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentsInParent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Arguments are positional: a string in slot 1, a GameObject in slot 2 and a bool in slot
		// 3. The resulting Component array goes back as one value through PushArray.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.Component[] o = Zero.ZeroEngine.Lua.ToolForLua.GetComponentsInParent(arg0, arg1, arg2);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentsInChildren(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Uses the same three-argument layout and array result as GetComponentsInParent.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.Component[] o = Zero.ZeroEngine.Lua.ToolForLua.GetComponentsInChildren(arg0, arg1, arg2);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ThrowException(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Zero.ZeroEngine.Lua.ToolForLua.ThrowException(arg0);
		// The message is handed straight to ToolForLua.ThrowException, and nothing is pushed, so
		// the callback reports zero results.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StampToDataTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The timestamp arrives as a Lua number, read as a double, and is forwarded without
		// conversion; the formatted result is returned as a string.
		double arg0 = LuaScriptMgr.GetNumber(L, 1);
		string o = Zero.ZeroEngine.Lua.ToolForLua.StampToDataTime(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
