using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.AssetBundle: no member is listed, the runtime serves them by reflection.
/// </summary>
public class AssetBundleWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AssetBundle", typeof(UnityEngine.AssetBundle), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Object));
	}
}
