/*
 * Exposes the UIResLoadMgr UI resource loader to Lua as the library "Zero.UI.UIResLoadMgr", backed
 * by static callbacks that read their arguments from the Lua stack. The receiver is at index 1,
 * and each callback returns the number of values it pushed back. When Lua passes a function where
 * the manager expects a load-finished callback, it is wrapped in a C# delegate that calls into Lua
 * when the manager fires it. Register must run on a Lua state before any of these functions are
 * reachable from scripts.
 */
using System;
using Zero.UI;
using Zero.ZeroEngine.Base;
using LuaInterface;
using UnityEngine;

public class Zero_UI_UIResLoadMgrWrap
{
	public Zero_UI_UIResLoadMgrWrap()
	{
	}

	/// <summary>
	/// Returned by GetClassType, so every call pushes this same Type object.
	/// </summary>
	private static Type classType = typeof(UIResLoadMgr);

	/// <summary>
	/// Instance is given a getter and a null setter, so Lua can read the shared manager but has no
	/// setter to assign it; typeof(object) is passed as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CancelLoadUIGameObject", new LuaCSFunction(Zero_UI_UIResLoadMgrWrap.CancelLoadUIGameObject)),
			new LuaMethod("LoadUIGameObject", new LuaCSFunction(Zero_UI_UIResLoadMgrWrap.LoadUIGameObject)),
			new LuaMethod("DestoryGameObject", new LuaCSFunction(Zero_UI_UIResLoadMgrWrap.DestoryGameObject)),
			new LuaMethod("ReleaseAllRes", new LuaCSFunction(Zero_UI_UIResLoadMgrWrap.ReleaseAllRes)),
			new LuaMethod("New", new LuaCSFunction(Zero_UI_UIResLoadMgrWrap._CreateZero_UI_UIResLoadMgr)),
			new LuaMethod("GetClassType", new LuaCSFunction(Zero_UI_UIResLoadMgrWrap.GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", new LuaCSFunction(Zero_UI_UIResLoadMgrWrap.get_Instance), null)
		};

		LuaScriptMgr.RegisterLib(L, "Zero.UI.UIResLoadMgr", typeof(UIResLoadMgr), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateZero_UI_UIResLoadMgr(IntPtr L)
	{
		// Only a call with zero arguments constructs a manager; any other count raises a Lua
		// error.
		int num = LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			UIResLoadMgr o = new UIResLoadMgr();
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.UI.UIResLoadMgr.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, UIResLoadMgr.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CancelLoadUIGameObject(IntPtr L)
	{
		// Expected stack: 1 = manager, 2 = path string, 3 = callback; any other argument count is
		// rejected.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIResLoadMgr uIResLoadMgr = (UIResLoadMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UIResLoadMgr");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		ResManager.LoadFinished finishedCallback;
		// A value at index 3 that is not a Lua function is read as an existing LoadFinished
		// delegate object. A Lua function is wrapped in a new delegate instead.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			finishedCallback = (ResManager.LoadFinished)LuaScriptMgr.GetNetObject(L, 3, typeof(ResManager.LoadFinished));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// When fired, the wrapper pushes the LoadResult as an object and calls the Lua
			// function with that one argument.
			finishedCallback = delegate(LoadResult param0)
			{
				int num = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(num, 1);
				func.EndPCall(num);
			};
		}
		uIResLoadMgr.CancelLoadUIGameObject(path, finishedCallback);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadUIGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIResLoadMgr uIResLoadMgr = (UIResLoadMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UIResLoadMgr");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		UIResLoadMgr.UILoadFinished finishedCallback;
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			finishedCallback = (UIResLoadMgr.UILoadFinished)LuaScriptMgr.GetNetObject(L, 3, typeof(UIResLoadMgr.UILoadFinished));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			finishedCallback = delegate(GameObject param0)
			{
				int num = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(num, 1);
				func.EndPCall(num);
			};
		}
		// The manager's returned LoadFinished is pushed to Lua as an object. Handing it back as
		// argument 3 of CancelLoadUIGameObject takes the non-function branch there.
		ResManager.LoadFinished o = uIResLoadMgr.LoadUIGameObject(path, finishedCallback);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestoryGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIResLoadMgr uIResLoadMgr = (UIResLoadMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UIResLoadMgr");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		// Index 3 must resolve to a GameObject; the path at index 2 is passed alongside it.
		GameObject preLoadObj = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
		uIResLoadMgr.DestoryGameObject(path, preLoadObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseAllRes(IntPtr L)
	{
		// Only the receiver is accepted; any extra argument is an error.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIResLoadMgr uIResLoadMgr = (UIResLoadMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UIResLoadMgr");
		uIResLoadMgr.ReleaseAllRes();
		return 0;
	}
}
