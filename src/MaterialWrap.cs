using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Material: no member is listed, the runtime serves them by reflection.
/// </summary>
public class MaterialWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Material", typeof(UnityEngine.Material), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Object));
	}
}
