using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.LayoutElement: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_LayoutElementWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.LayoutElement", typeof(UnityEngine.UI.LayoutElement), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
