using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Rect: no member is listed, the runtime serves them by reflection.
/// </summary>
public class RectWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Rect", typeof(UnityEngine.Rect), new LuaMethod[0], new LuaField[0], null);
	}
}
