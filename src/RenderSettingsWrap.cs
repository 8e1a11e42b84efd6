using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.RenderSettings: no member is listed, the runtime serves them by reflection.
/// </summary>
public class RenderSettingsWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderSettings", typeof(UnityEngine.RenderSettings), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
