using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.InputField: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_InputFieldWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField", typeof(UnityEngine.UI.InputField), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.Selectable));
	}
}
