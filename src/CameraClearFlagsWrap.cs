/*
 * Publishes the CameraClearFlags constants to Lua under UnityEngine.CameraClearFlags, with one
 * getter per name plus IntToEnum. RegisterLib receives only the enums table, with no field table
 * or base type. Each getter pushes one constant and returns 1, the count of values left for Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes each UnityEngine.CameraClearFlags member to Lua as a named function that pushes that value.
/// </summary>
public class CameraClearFlagsWrap
{
	/// <summary>
	/// Color and SolidColor are separate entries, each pushing its own enum member, so Lua can use
	/// either name.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Skybox", GetSkybox),
		new LuaMethod("Color", GetColor),
		new LuaMethod("SolidColor", GetSolidColor),
		new LuaMethod("Depth", GetDepth),
		new LuaMethod("Nothing", GetNothing),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.CameraClearFlags", typeof(UnityEngine.CameraClearFlags), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkybox(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.Skybox);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.Color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSolidColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.SolidColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDepth(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.Depth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNothing(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CameraClearFlags.Nothing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated to int, so 4.9 becomes 4, and it is cast without a check, so
		// any int comes back as a CameraClearFlags value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.CameraClearFlags o = (UnityEngine.CameraClearFlags)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
