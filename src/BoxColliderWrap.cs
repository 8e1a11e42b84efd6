using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.BoxCollider: no member is listed, the runtime serves them by reflection.
/// </summary>
public class BoxColliderWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.BoxCollider", typeof(UnityEngine.BoxCollider), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Collider));
	}
}
