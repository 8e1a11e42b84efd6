using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.MaskableGraphic: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_MaskableGraphicWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.MaskableGraphic", typeof(UnityEngine.UI.MaskableGraphic), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.Graphic));
	}
}
