using System;
using LuaInterface;

/// <summary>
/// Lua binding for ETCJoystick: no member is listed, the runtime serves them by reflection.
/// </summary>
public class ETCJoystickWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ETCJoystick", typeof(ETCJoystick), new LuaMethod[0], new LuaField[0], typeof(ETCBase));
	}
}
