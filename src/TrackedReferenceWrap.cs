using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.TrackedReference: no member is listed, the runtime serves them by reflection.
/// </summary>
public class TrackedReferenceWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.TrackedReference", typeof(UnityEngine.TrackedReference), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
