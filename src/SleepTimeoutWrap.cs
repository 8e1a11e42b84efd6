using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.SleepTimeout: no member is listed, the runtime serves them by reflection.
/// </summary>
public class SleepTimeoutWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SleepTimeout", typeof(UnityEngine.SleepTimeout), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
