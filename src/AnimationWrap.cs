using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Animation: no member is listed, the runtime serves them by reflection.
/// </summary>
public class AnimationWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Animation", typeof(UnityEngine.Animation), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Behaviour));
	}
}
