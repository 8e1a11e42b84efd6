using System;
using LuaInterface;

/// <summary>
/// Lua binding for DG.Tweening.DOTween: no member is listed, the runtime serves them by reflection.
/// </summary>
public class DG_Tweening_DOTweenWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.DOTween", typeof(DG.Tweening.DOTween), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
