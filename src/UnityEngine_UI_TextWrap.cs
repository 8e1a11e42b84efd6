using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Text: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_TextWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Text", typeof(UnityEngine.UI.Text), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.MaskableGraphic));
	}
}
