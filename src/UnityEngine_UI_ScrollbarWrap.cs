using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Scrollbar: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_ScrollbarWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Scrollbar", typeof(UnityEngine.UI.Scrollbar), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.Selectable));
	}
}
