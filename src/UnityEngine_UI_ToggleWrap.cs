using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Toggle: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_ToggleWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Toggle", typeof(UnityEngine.UI.Toggle), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.Selectable));
	}
}
