using System;
using LuaInterface;

/// <summary>
/// Exposes each SdkLogType member to Lua as a named function that pushes that value.
/// </summary>
public class SdkLogTypeWrap
{
	/// <summary>
	/// Each name here must match an enum member, and IntToEnum must stay in this list so scripts
	/// can convert raw numbers.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Login", GetLogin),
		new LuaMethod("CreateRole", GetCreateRole),
		new LuaMethod("EnterGame", GetEnterGame),
		new LuaMethod("LevelUp", GetLevelUp),
		new LuaMethod("Custom", GetCustom),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "SdkLogType", typeof(SdkLogType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLogin(IntPtr L)
	{
		LuaScriptMgr.Push(L, SdkLogType.Login);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCreateRole(IntPtr L)
	{
		LuaScriptMgr.Push(L, SdkLogType.CreateRole);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnterGame(IntPtr L)
	{
		LuaScriptMgr.Push(L, SdkLogType.EnterGame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevelUp(IntPtr L)
	{
		LuaScriptMgr.Push(L, SdkLogType.LevelUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCustom(IntPtr L)
	{
		LuaScriptMgr.Push(L, SdkLogType.Custom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		SdkLogType o = (SdkLogType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
