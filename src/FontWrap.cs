using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Font: no member is listed, the runtime serves them by reflection.
/// </summary>
public class FontWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Font", typeof(UnityEngine.Font), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Object));
	}
}
