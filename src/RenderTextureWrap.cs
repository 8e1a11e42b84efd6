using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.RenderTexture: no member is listed, the runtime serves them by reflection.
/// </summary>
public class RenderTextureWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderTexture", typeof(UnityEngine.RenderTexture), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Texture));
	}
}
