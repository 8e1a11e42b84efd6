using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.GridLayoutGroup: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_GridLayoutGroupWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.GridLayoutGroup", typeof(UnityEngine.UI.GridLayoutGroup), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.LayoutGroup));
	}
}
