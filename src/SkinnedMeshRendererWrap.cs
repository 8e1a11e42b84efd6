using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.SkinnedMeshRenderer: no member is listed, the runtime serves them by reflection.
/// </summary>
public class SkinnedMeshRendererWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SkinnedMeshRenderer", typeof(UnityEngine.SkinnedMeshRenderer), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Renderer));
	}
}
