using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.ParticleRenderer: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ParticleRendererWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleRenderer", typeof(UnityEngine.ParticleRenderer), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Renderer));
	}
}
