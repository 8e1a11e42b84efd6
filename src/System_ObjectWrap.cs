using System;
using LuaInterface;

/// <summary>
/// Lua binding for object: no member is listed, the runtime serves them by reflection.
/// </summary>
public class System_ObjectWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.Object", typeof(object), new LuaMethod[0], new LuaField[0], null);
	}
}
