using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.CanvasScaler: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_CanvasScalerWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.CanvasScaler", typeof(UnityEngine.UI.CanvasScaler), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
