using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Object: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ObjectWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Object", typeof(UnityEngine.Object), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
