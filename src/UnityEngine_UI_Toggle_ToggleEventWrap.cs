using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Toggle.ToggleEvent: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_Toggle_ToggleEventWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Toggle.ToggleEvent", typeof(UnityEngine.UI.Toggle.ToggleEvent), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Events.UnityEvent<bool>));
	}
}
