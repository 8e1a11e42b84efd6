using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Ray: no member is listed, the runtime serves them by reflection.
/// </summary>
public class RayWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Ray", typeof(UnityEngine.Ray), new LuaMethod[0], new LuaField[0], null);
	}
}
