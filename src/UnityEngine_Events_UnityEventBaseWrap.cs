using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Events.UnityEventBase: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_Events_UnityEventBaseWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Events.UnityEventBase", typeof(UnityEngine.Events.UnityEventBase), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
