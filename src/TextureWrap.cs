using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Texture: no member is listed, the runtime serves them by reflection.
/// </summary>
public class TextureWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Texture", typeof(UnityEngine.Texture), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Object));
	}
}
