/*
 * Registers UnityEngine.UI.Image.FillMethod with Lua as a table of functions, one per fill method,
 * each pushing its enum value, plus IntToEnum to convert a number back into the enum.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes each UnityEngine.UI.Image.FillMethod member to Lua as a named function that pushes that value.
/// </summary>
public class UnityEngine_UI_Image_FillMethodWrap
{
	/// <summary>
	/// The string is the key a Lua script calls; each entry maps it to the static function that
	/// pushes the value.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Horizontal", GetHorizontal),
		new LuaMethod("Vertical", GetVertical),
		new LuaMethod("Radial90", GetRadial90),
		new LuaMethod("Radial180", GetRadial180),
		new LuaMethod("Radial360", GetRadial360),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image.FillMethod", typeof(UnityEngine.UI.Image.FillMethod), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHorizontal(IntPtr L)
	{
		// Each getter ignores any arguments and leaves exactly one value on the stack, hence the
		// return of 1.
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Horizontal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVertical(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Vertical);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRadial90(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Radial90);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRadial180(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Radial180);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRadial360(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.FillMethod.Radial360);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The first argument is truncated toward zero, so 3.7 becomes 3; a non-number reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Any integer is cast as it is, even one outside the named members.
		UnityEngine.UI.Image.FillMethod o = (UnityEngine.UI.Image.FillMethod)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
