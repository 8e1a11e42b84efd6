using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Color: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ColorWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Color", typeof(UnityEngine.Color), new LuaMethod[0], new LuaField[0], null);
	}
}
