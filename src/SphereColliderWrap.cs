using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.SphereCollider: no member is listed, the runtime serves them by reflection.
/// </summary>
public class SphereColliderWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SphereCollider", typeof(UnityEngine.SphereCollider), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Collider));
	}
}
