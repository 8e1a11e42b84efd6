using System;
using LuaInterface;

/// <summary>
/// Lua binding for System.Enum: no member is listed, the runtime serves them by reflection.
/// </summary>
public class EnumWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.Enum", typeof(System.Enum), new LuaMethod[0], new LuaField[0], typeof(System.ValueType));
	}
}
