using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.InputField.OnChangeEvent: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_InputField_OnChangeEventWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField.OnChangeEvent", typeof(UnityEngine.UI.InputField.OnChangeEvent), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Events.UnityEvent<string>));
	}
}
