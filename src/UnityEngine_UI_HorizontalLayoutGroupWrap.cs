using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.HorizontalLayoutGroup: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_HorizontalLayoutGroupWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.HorizontalLayoutGroup", typeof(UnityEngine.UI.HorizontalLayoutGroup), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup));
	}
}
