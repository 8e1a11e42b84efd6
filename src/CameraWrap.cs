using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Camera: no member is listed, the runtime serves them by reflection.
/// </summary>
public class CameraWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Camera", typeof(UnityEngine.Camera), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Behaviour));
	}
}
