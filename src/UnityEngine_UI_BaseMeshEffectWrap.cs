using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.BaseMeshEffect: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_UI_BaseMeshEffectWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.BaseMeshEffect", typeof(UnityEngine.UI.BaseMeshEffect), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
