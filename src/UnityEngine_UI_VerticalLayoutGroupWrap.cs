using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.VerticalLayoutGroup: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_VerticalLayoutGroupWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.VerticalLayoutGroup", typeof(UnityEngine.UI.VerticalLayoutGroup), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup));
	}
}
