using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.MeshCollider: no member is listed, the runtime serves them by reflection.
/// </summary>
public class MeshColliderWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.MeshCollider", typeof(UnityEngine.MeshCollider), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Collider));
	}
}
