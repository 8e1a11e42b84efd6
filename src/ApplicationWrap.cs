using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Application: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ApplicationWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Application", typeof(UnityEngine.Application), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
