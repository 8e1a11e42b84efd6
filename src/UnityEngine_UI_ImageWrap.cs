using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Image: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_ImageWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image", typeof(UnityEngine.UI.Image), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.MaskableGraphic));
	}
}
