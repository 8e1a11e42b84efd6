using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Graphic: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_GraphicWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Graphic", typeof(UnityEngine.UI.Graphic), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
