using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.RaycastHit: no member is listed, the runtime serves them by reflection.
/// </summary>
public class RaycastHitWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RaycastHit", typeof(UnityEngine.RaycastHit), new LuaMethod[0], new LuaField[0], null);
	}
}
