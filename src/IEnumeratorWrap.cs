using System;
using LuaInterface;

/// <summary>
/// Lua binding for System.Collections.IEnumerator: no member is listed, the runtime serves them by reflection.
/// </summary>
public class IEnumeratorWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.Collections.IEnumerator", typeof(System.Collections.IEnumerator), new LuaMethod[0], new LuaField[0], null);
	}
}
