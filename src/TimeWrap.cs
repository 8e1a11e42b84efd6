using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Time: no member is listed, the runtime serves them by reflection.
/// </summary>
public class TimeWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Time", typeof(UnityEngine.Time), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
