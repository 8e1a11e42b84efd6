using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Transform: no member is listed, the runtime serves them by reflection.
/// </summary>
public class TransformWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Transform", typeof(UnityEngine.Transform), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Component));
	}
}
