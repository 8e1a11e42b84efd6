using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Outline: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_OutlineWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Outline", typeof(UnityEngine.UI.Outline), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.UI.Shadow));
	}
}
