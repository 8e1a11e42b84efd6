using System;
using LuaInterface;

/// <summary>
/// Lua binding for System.Delegate: no member is listed, the runtime serves them by reflection.
/// </summary>
public class DelegateWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.Delegate", typeof(System.Delegate), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
