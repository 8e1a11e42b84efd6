using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.ParticleSystem: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ParticleSystemWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleSystem", typeof(UnityEngine.ParticleSystem), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Component));
	}
}
