using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Renderer: no member is listed, the runtime serves them by reflection.
/// </summary>
public class RendererWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Renderer", typeof(UnityEngine.Renderer), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Component));
	}
}
