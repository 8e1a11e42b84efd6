using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Collider: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ColliderWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Collider", typeof(UnityEngine.Collider), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Component));
	}
}
