using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.RectTransform: no member is listed, the runtime serves them by reflection.
/// </summary>
public class RectTransformWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RectTransform", typeof(UnityEngine.RectTransform), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Transform));
	}
}
