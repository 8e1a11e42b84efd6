using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.WWW: no member is listed, the runtime serves them by reflection.
/// </summary>
public class WWWWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.WWW", typeof(UnityEngine.WWW), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
