using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.RectTransformUtility: no member is listed, the runtime serves them by reflection.
/// </summary>
public class RectTransformUtilityWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RectTransformUtility", typeof(UnityEngine.RectTransformUtility), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
