/*
 * Registers a Lua library for UnityEngine.PrimitiveType whose entries each push one enum value,
 * plus IntToEnum for converting a raw number.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes each UnityEngine.PrimitiveType member to Lua as a named function that pushes that value.
/// </summary>
public class PrimitiveTypeWrap
{
	/// <summary>
	/// Each entry pairs a Lua-side name with the function that pushes the matching value.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Sphere", GetSphere),
		new LuaMethod("Capsule", GetCapsule),
		new LuaMethod("Cylinder", GetCylinder),
		new LuaMethod("Cube", GetCube),
		new LuaMethod("Plane", GetPlane),
		new LuaMethod("Quad", GetQuad),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.PrimitiveType", typeof(UnityEngine.PrimitiveType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSphere(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PrimitiveType.Sphere);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCapsule(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PrimitiveType.Capsule);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCylinder(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PrimitiveType.Cylinder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCube(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PrimitiveType.Cube);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlane(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PrimitiveType.Plane);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQuad(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.PrimitiveType.Quad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument and the int cast truncates, so 3.9
		// becomes 3 and a string like "x" becomes 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check the value against the named members, so an unlisted number still
		// produces a PrimitiveType.
		UnityEngine.PrimitiveType o = (UnityEngine.PrimitiveType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
