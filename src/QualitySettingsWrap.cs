using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.QualitySettings: no member is listed, the runtime serves them by reflection.
/// </summary>
public class QualitySettingsWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.QualitySettings", typeof(UnityEngine.QualitySettings), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
