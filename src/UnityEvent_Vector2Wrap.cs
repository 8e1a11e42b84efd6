using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Events.UnityEvent<UnityEngine.Vector2>: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEvent_Vector2Wrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEvent_Vector2", typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Events.UnityEventBase));
	}
}
