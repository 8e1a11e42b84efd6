using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Texture2D: no member is listed, the runtime serves them by reflection.
/// </summary>
public class Texture2DWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Texture2D", typeof(UnityEngine.Texture2D), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Texture));
	}
}
