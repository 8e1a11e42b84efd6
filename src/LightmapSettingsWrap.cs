using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.LightmapSettings: no member is listed, the runtime serves them by reflection.
/// </summary>
public class LightmapSettingsWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.LightmapSettings", typeof(UnityEngine.LightmapSettings), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
