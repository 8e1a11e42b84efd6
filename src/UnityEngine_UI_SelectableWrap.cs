using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Selectable: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_SelectableWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Selectable", typeof(UnityEngine.UI.Selectable), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
