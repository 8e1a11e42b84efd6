using System;
using LuaInterface;

/// <summary>
/// Lua binding for string: no member is listed, the runtime serves them by reflection.
/// </summary>
public class stringWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.String", typeof(string), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
