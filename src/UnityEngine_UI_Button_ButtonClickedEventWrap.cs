using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Button.ButtonClickedEvent: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_Button_ButtonClickedEventWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Button.ButtonClickedEvent", typeof(UnityEngine.UI.Button.ButtonClickedEvent), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Events.UnityEvent));
	}
}
