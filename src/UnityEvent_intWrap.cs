using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Events.UnityEvent<int>: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEvent_intWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEvent_int", typeof(UnityEngine.Events.UnityEvent<int>), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Events.UnityEventBase));
	}
}
