using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Physics: no member is listed, the runtime serves them by reflection.
/// </summary>
public class PhysicsWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Physics", typeof(UnityEngine.Physics), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
