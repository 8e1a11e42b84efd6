using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Sprite: no member is listed, the runtime serves them by reflection.
/// </summary>
public class SpriteWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Sprite", typeof(UnityEngine.Sprite), new LuaMethod[0], new LuaField[0], typeof(UnityEngine.Object));
	}
}
