using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.ScrollRect: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_ScrollRectWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ScrollRect", typeof(UnityEngine.UI.ScrollRect), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
