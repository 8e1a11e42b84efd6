using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Events.UnityEvent: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_Events_UnityEventWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Events.UnityEvent", typeof(UnityEngine.Events.UnityEvent), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Events.UnityEventBase));
	}
}
