using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Input: no member is listed, the runtime serves them by reflection.
/// </summary>
public class InputWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Input", typeof(UnityEngine.Input), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
