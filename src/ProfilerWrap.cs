using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Profiler: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ProfilerWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Profiler", typeof(UnityEngine.Profiler), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
