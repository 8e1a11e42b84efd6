/*
 * Registers UnityEngine.UI.Image.Type with Lua as one function per image type, each pushing that
 * value, plus IntToEnum for converting a number into the enum.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes each UnityEngine.UI.Image.Type member to Lua as a named function that pushes that value.
/// </summary>
public class UnityEngine_UI_Image_TypeWrap
{
	/// <summary>
	/// Keys here are the names Lua scripts call; each getter returns 1, one pushed value.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Simple", GetSimple),
		new LuaMethod("Sliced", GetSliced),
		new LuaMethod("Tiled", GetTiled),
		new LuaMethod("Filled", GetFilled),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image.Type", typeof(UnityEngine.UI.Image.Type), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSimple(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Type.Simple);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSliced(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Type.Sliced);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTiled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Type.Tiled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFilled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Image.Type.Filled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Truncates the argument, so 1.9 becomes 1; a non-number gives 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Integers with no named member are still cast and pushed.
		UnityEngine.UI.Image.Type o = (UnityEngine.UI.Image.Type)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
