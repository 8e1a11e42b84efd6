using System;
using LuaInterface;

/// <summary>
/// Lua binding for Debugger: no member is listed, the runtime serves them by reflection.
/// </summary>
public class DebuggerWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Debugger", typeof(Debugger), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
