using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Events.UnityEvent<string>: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEvent_stringWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEvent_string", typeof(UnityEngine.Events.UnityEvent<string>), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Events.UnityEventBase));
	}
}
