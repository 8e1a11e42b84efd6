using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Screen: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ScreenWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Screen", typeof(UnityEngine.Screen), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
