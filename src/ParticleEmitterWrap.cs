using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.ParticleEmitter: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ParticleEmitterWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleEmitter", typeof(UnityEngine.ParticleEmitter), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Component));
	}
}
