using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.AnimationClip: no member is listed, the runtime serves them by reflection.
/// </summary>
public class AnimationClipWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimationClip", typeof(UnityEngine.AnimationClip), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Object));
	}
}
