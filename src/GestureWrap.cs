using System;
using LuaInterface;

/// <summary>
/// Lua binding for Gesture: no member is listed, the runtime serves them by reflection.
/// </summary>
public class GestureWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Gesture", typeof(Gesture), new LuaMethod[0], new LuaField[0], typeof(BaseFinger));
	}
}
