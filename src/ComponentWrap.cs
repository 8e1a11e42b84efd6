using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Component: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ComponentWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Component", typeof(UnityEngine.Component), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Object));
	}
}
