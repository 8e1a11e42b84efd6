using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.AnimationState: no member is listed, the runtime serves them by reflection.
/// </summary>
public class AnimationStateWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimationState", typeof(UnityEngine.AnimationState), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.TrackedReference));
	}
}
