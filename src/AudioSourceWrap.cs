using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.AudioSource: no member is listed, the runtime serves them by reflection.
/// </summary>
public class AudioSourceWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AudioSource", typeof(UnityEngine.AudioSource), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Behaviour));
	}
}
