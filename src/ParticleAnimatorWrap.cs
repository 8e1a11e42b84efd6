using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.ParticleAnimator: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ParticleAnimatorWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleAnimator", typeof(UnityEngine.ParticleAnimator), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Component));
	}
}
