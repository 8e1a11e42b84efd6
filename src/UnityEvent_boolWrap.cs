using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Events.UnityEvent<bool>: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEvent_boolWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEvent_bool", typeof(UnityEngine.Events.UnityEvent<bool>), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Events.UnityEventBase));
	}
}
