using System;
using LuaInterface;

/// <summary>
/// Lua binding for System.Type: no member is listed, the runtime serves them by reflection.
/// </summary>
public class TypeWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.Type", typeof(System.Type), new LuaMethod[0], new LuaField[0], typeof(System.Reflection.MemberInfo));
	}
}
