using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Events.UnityEvent<UnityEngine.Vector3>: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEvent_Vector3Wrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEvent_Vector3", typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector3>), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Events.UnityEventBase));
	}
}
