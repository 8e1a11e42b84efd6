using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.MeshRenderer: no member is listed, the runtime serves them by reflection.
/// </summary>
public class MeshRendererWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.MeshRenderer", typeof(UnityEngine.MeshRenderer), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Renderer));
	}
}
