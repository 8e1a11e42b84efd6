/*
 * Publishes the three BlendWeights constants and an int converter to Lua under
 * UnityEngine.BlendWeights. Every callback leaves one value on the Lua stack and returns 1, the
 * number of results Lua receives.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes each UnityEngine.BlendWeights member to Lua as a named function that pushes that value.
/// </summary>
public class BlendWeightsWrap
{
	/// <summary>
	/// Each entry pairs a Lua name with its callback. The first three names match enum members, and
	/// IntToEnum converts a number.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("OneBone", GetOneBone),
		new LuaMethod("TwoBones", GetTwoBones),
		new LuaMethod("FourBones", GetFourBones),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.BlendWeights", typeof(UnityEngine.BlendWeights), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneBone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.BlendWeights.OneBone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTwoBones(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.BlendWeights.TwoBones);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFourBones(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.BlendWeights.FourBones);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// There is no range check, so a value outside the declared members is still returned. A
		// missing argument reads as 0 through lua_tonumber.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.BlendWeights o = (UnityEngine.BlendWeights)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
