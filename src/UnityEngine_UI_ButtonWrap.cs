using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Button: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_ButtonWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Button", typeof(UnityEngine.UI.Button), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.Selectable));
	}
}
