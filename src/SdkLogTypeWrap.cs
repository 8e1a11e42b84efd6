using System;
using LuaInterface;

/// <summary>
/// Exposes SdkLogType to Lua: it names no member, so scripts make a value with IntToEnum.
/// </summary>
public class SdkLogTypeWrap
{
	/// <summary>
	/// IntToEnum must stay in this list so scripts can convert raw numbers.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "SdkLogType", typeof(SdkLogType), enums);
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
