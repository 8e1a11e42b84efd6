using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.EventSystems.UIBehaviour: no member is listed, the runtime serves them by reflection.
/// </summary>
public class UnityEngine_EventSystems_UIBehaviourWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.UIBehaviour", typeof(UnityEngine.EventSystems.UIBehaviour), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.MonoBehaviour));
	}
}
