using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Mask: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_MaskWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Mask", typeof(UnityEngine.UI.Mask), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
