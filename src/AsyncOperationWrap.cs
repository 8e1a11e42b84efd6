using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.AsyncOperation: no member is listed, the runtime serves them by reflection.
/// </summary>
public class AsyncOperationWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AsyncOperation", typeof(UnityEngine.AsyncOperation), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.YieldInstruction));
	}
}
