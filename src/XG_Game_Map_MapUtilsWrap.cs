/*
 * Exposes MELRAVO.Game.Map.MapUtils to Lua under that dotted name, with System.Object as its base
 * type. New always fails, Instance reads the static instance without touching the stack, and the
 * two methods run on a self taken from slot 1.
 */
using System;
using UnityEngine;
using LuaInterface;

public class XG_Game_Map_MapUtilsWrap
{
	private static Type classType = typeof(MELRAVO.Game.Map.MapUtils);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs1 =new LuaMethod[]{
		new LuaMethod("HandleAfterMapLoaded", HandleAfterMapLoaded),
		new LuaMethod("ClampRangeObjPos", ClampRangeObjPos),
		new LuaMethod("New", _CreateXG_Game_Map_MapUtils),
		new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]{
		new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Map.MapUtils", typeof(MELRAVO.Game.Map.MapUtils), regs1, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateXG_Game_Map_MapUtils(IntPtr L)
	{
		LuaDLL.luaL_error(L, "MELRAVO.Game.Map.MapUtils class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, MELRAVO.Game.Map.MapUtils.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandleAfterMapLoaded(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Map.MapUtils obj = (MELRAVO.Game.Map.MapUtils)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.MapUtils");
		// HandleAfterMapLoaded takes one GameObject after self, read from slot 2.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.HandleAfterMapLoaded(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClampRangeObjPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELRAVO.Game.Map.MapUtils obj = (MELRAVO.Game.Map.MapUtils)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELRAVO.Game.Map.MapUtils");
		// The range can be any .NET object implementing ICircleRange; GetNetObject fetches it
		// typed as that interface.
		MELRAVO.Game.Base.ICircleRange arg0 = (MELRAVO.Game.Base.ICircleRange)LuaScriptMgr.GetNetObject(L, 2, typeof(MELRAVO.Game.Base.ICircleRange));
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		// The Vector3 is passed by ref, so the wrapper pushes two results: the return value first,
		// then arg1 as the method left it. This lets Lua write local r, p =
		// utils:ClampRangeObjPos(range, pos).
		UnityEngine.Vector3 o = obj.ClampRangeObjPos(arg0,ref arg1);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}
}
