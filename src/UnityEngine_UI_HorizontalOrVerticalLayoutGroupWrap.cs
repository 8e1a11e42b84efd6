using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.HorizontalOrVerticalLayoutGroup: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.HorizontalOrVerticalLayoutGroup", typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.LayoutGroup));
	}
}
