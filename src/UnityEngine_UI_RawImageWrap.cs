using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.RawImage: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_RawImageWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.RawImage", typeof(UnityEngine.UI.RawImage), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.MaskableGraphic));
	}
}
