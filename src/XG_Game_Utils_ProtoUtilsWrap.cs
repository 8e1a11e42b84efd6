/*
 * Exposes the static helpers of MELRAVO.Game.Utils.ProtoUtils to Lua scripts through LuaInterface.
 * Register maps each Lua-visible name to a callback and passes the table to
 * LuaScriptMgr.RegisterLib. Each callback reads its arguments from the Lua stack by 1-based slot
 * and converts them to C# types. It then calls the matching static method, pushes the result back
 * and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class XG_Game_Utils_ProtoUtilsWrap
{
	public XG_Game_Utils_ProtoUtilsWrap()
    {
    }

	/// <summary>
	/// Type object that GetClassType pushes on every call, computed once when the class is first
	/// used.
	/// </summary>
	private static Type classType = typeof(MELRAVO.Game.Utils.ProtoUtils);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Dir2Angle", Dir2Angle),
			new LuaMethod("Angle2Dir", Angle2Dir),
			new LuaMethod("Dir2Power", Dir2Power),
			new LuaMethod("ToVec3", ToVec3),
			new LuaMethod("New", _CreateXG_Game_Utils_ProtoUtils),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Utils.ProtoUtils", typeof(MELRAVO.Game.Utils.ProtoUtils), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateXG_Game_Utils_ProtoUtils(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments; with any arguments it raises a Lua error instead of building an
		// object.
		if (count == 0)
		{
			MELRAVO.Game.Utils.ProtoUtils obj = new MELRAVO.Game.Utils.ProtoUtils();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: MELRAVO.Game.Utils.ProtoUtils.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dir2Angle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		Int32 o = MELRAVO.Game.Utils.ProtoUtils.Dir2Angle(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Angle2Dir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Casting the Lua number to Int32 truncates toward zero, so 45.9 arrives as 45 and -45.9
		// as -45.
		Int32 arg0 = (Int32)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Vector3 o = MELRAVO.Game.Utils.ProtoUtils.Angle2Dir(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dir2Power(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		System.Single o = MELRAVO.Game.Utils.ProtoUtils.Dir2Power(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToVec3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both values are truncated the same way, so ToVec3(3.7, -2.2) is called with 3 and -2.
		Int32 arg0 = (Int32)LuaScriptMgr.GetNumber(L, 1);
		Int32 arg1 = (Int32)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 o = MELRAVO.Game.Utils.ProtoUtils.ToVec3(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
