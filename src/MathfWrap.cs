using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Mathf: no member is listed, the runtime serves them by reflection.
/// </summary>
public class MathfWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Mathf", typeof(UnityEngine.Mathf), new LuaMethod[0], new LuaField[0], null);
	}
}
