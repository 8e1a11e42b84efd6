using System;
using LuaInterface;

/// <summary>
/// Lua binding for DG.Tweening.TweenExtensions: no member is listed, the runtime serves them by reflection.
/// </summary>
public class DG_Tweening_TweenExtensionsWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.TweenExtensions", typeof(DG.Tweening.TweenExtensions), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
