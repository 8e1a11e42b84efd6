using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.MonoBehaviour: no member is listed, the runtime serves them by reflection.
/// </summary>
public class MonoBehaviourWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.MonoBehaviour", typeof(UnityEngine.MonoBehaviour), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Behaviour));
	}
}
