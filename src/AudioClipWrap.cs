using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.AudioClip: no member is listed, the runtime serves them by reflection.
/// </summary>
public class AudioClipWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AudioClip", typeof(UnityEngine.AudioClip), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Object));
	}
}
