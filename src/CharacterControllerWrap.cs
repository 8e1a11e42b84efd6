using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.CharacterController: no member is listed, the runtime serves them by reflection.
/// </summary>
public class CharacterControllerWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.CharacterController", typeof(UnityEngine.CharacterController), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Collider));
	}
}
