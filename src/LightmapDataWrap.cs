using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.LightmapData: no member is listed, the runtime serves them by reflection.
/// </summary>
public class LightmapDataWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.LightmapData", typeof(UnityEngine.LightmapData), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
