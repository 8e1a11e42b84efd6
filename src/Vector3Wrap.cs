using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Vector3: no member is listed, the runtime serves them by reflection.
/// </summary>
public class Vector3Wrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Vector3", typeof(UnityEngine.Vector3), new LuaMethod[0], new LuaField[0], null);
	}
}
