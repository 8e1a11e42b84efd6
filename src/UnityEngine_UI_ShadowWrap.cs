using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Shadow: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_ShadowWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Shadow", typeof(UnityEngine.UI.Shadow), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.BaseMeshEffect));
	}
}
