using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Light: no member is listed, the runtime serves them by reflection.
/// </summary>
public class LightWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Light", typeof(UnityEngine.Light), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Behaviour));
	}
}
