using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.PlayerPrefs: no member is listed, the runtime serves them by reflection.
/// </summary>
public class PlayerPrefsWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.PlayerPrefs", typeof(UnityEngine.PlayerPrefs), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
