using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Behaviour: no member is listed, the runtime serves them by reflection.
/// </summary>
public class BehaviourWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Behaviour", typeof(UnityEngine.Behaviour), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Component));
	}
}
