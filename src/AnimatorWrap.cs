using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Animator: no member is listed, the runtime serves them by reflection.
/// </summary>
public class AnimatorWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Animator", typeof(UnityEngine.Animator), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Behaviour));
	}
}
