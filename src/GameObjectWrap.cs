using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.GameObject: no member is listed, the runtime serves them by reflection.
/// </summary>
public class GameObjectWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.GameObject", typeof(UnityEngine.GameObject), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Object));
	}
}
