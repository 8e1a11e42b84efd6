using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.EventSystems.EventSystem: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_EventSystems_EventSystemWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.EventSystem", typeof(UnityEngine.EventSystems.EventSystem), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
