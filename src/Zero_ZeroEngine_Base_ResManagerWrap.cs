/*
 * Exposes a ResManager to Lua scripts through LuaInterface. Register builds a table of
 * Lua-callable static functions and a read-only Instance field, then hands them to
 * LuaScriptMgr.RegisterLib under the dotted class name. Each function reads its arguments from the
 * Lua stack at L, with argument 1 as the ResManager self object. It calls the matching ResManager
 * method and returns how many values it pushed back. A callback passed from Lua as a plain
 * function is wrapped in a C# delegate that later pushes the loaded results and calls that
 * function; any other value is cast to the delegate type directly. Overloads are chosen by
 * argument count or by CheckTypes, and a Lua error is raised when no branch fits.
 */
using System;
using LuaInterface;
using UnityEngine;
using Zero.ZeroEngine.Base;

public class Zero_ZeroEngine_Base_ResManagerWrap
{
	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua.
	/// </summary>
	private static Type classType = typeof(ResManager);

	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its static handler. "New" maps to a handler
		// that only raises an error, so scripts reach the manager through the Instance field
		// instead.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("SetBasePath", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.SetBasePath)),
			new LuaMethod("SimLoadRes", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.SimLoadRes)),
			new LuaMethod("SimLoadResSeq", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.SimLoadResSeq)),
			new LuaMethod("SimLoadResCon", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.SimLoadResCon)),
			new LuaMethod("SimLoadAB", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.SimLoadAB)),
			new LuaMethod("PreLoadRes", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.PreLoadRes)),
			new LuaMethod("LoadRes", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.LoadRes)),
			new LuaMethod("CancelLoadRes", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.CancelLoadRes)),
			new LuaMethod("Update", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.Update)),
			new LuaMethod("Clearup", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.Clearup)),
			new LuaMethod("DelRes", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.DelRes)),
			new LuaMethod("GetRes", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.GetRes)),
			new LuaMethod("New", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap._CreateZero_ZeroEngine_Base_ResManager)),
			new LuaMethod("GetClassType", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.GetClassType))
		};
		// The setter slot is null, so Instance can be read from Lua but not assigned.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("Instance", new LuaCSFunction(Zero_ZeroEngine_Base_ResManagerWrap.get_Instance), null)
		};
		// Registers everything under the full dotted name, which is the path Lua scripts use to
		// reach these functions.
		LuaScriptMgr.RegisterLib(L, "Zero.ZeroEngine.Base.ResManager", typeof(ResManager), array, array2, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateZero_ZeroEngine_Base_ResManager(IntPtr L)
	{
		// luaL_error raises a Lua error and unwinds out of this call. The return value only
		// satisfies the LuaCSFunction signature.
		LuaDLL.luaL_error(L, "Zero.ZeroEngine.Base.ResManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Every handler returns the count of values it left on the stack; here that is the one
		// Type value.
		LuaScriptMgr.Push(L, Zero_ZeroEngine_Base_ResManagerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		// Pushes whatever ResManager.Instance holds at the moment of the read.
		LuaScriptMgr.PushObject(L, ResManager.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBasePath(IntPtr L)
	{
		// Exactly two stack values are required: the self object and the base path string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		resManager.SetBasePath(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SimLoadRes(IntPtr L)
	{
		// lua_gettop gives the argument count. With 3, the call is (self, name, callback). With 4,
		// a user value is added, and the manager passes it back as the callback's second argument.
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 3)
		{
			ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
			string fileName = LuaScriptMgr.GetLuaString(L, 2);
			ResManager.SimLoadFinished action;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 3);
			// A value that is not a Lua function must already be a SimLoadFinished delegate, or
			// the cast throws.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				action = (ResManager.SimLoadFinished)LuaScriptMgr.GetNetObject(L, 3, typeof(ResManager.SimLoadFinished));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				// The closure captures both func and this call's state pointer L, and it runs
				// whenever ResManager invokes the delegate. It pushes the loaded object and calls
				// the Lua function with one argument, bracketed by BeginPCall and EndPCall using
				// the same top value.
				action = delegate(UnityEngine.Object param0)
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}
			resManager.SimLoadRes(fileName, action);
			result = 0;
		}
		else if (num == 4)
		{
			ResManager resManager2 = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
			string fileName2 = LuaScriptMgr.GetLuaString(L, 2);
			ResManager.SimLoadWithParamFinished action2;
			LuaTypes luaTypes2 = LuaDLL.lua_type(L, 3);
			if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
			{
				action2 = (ResManager.SimLoadWithParamFinished)LuaScriptMgr.GetNetObject(L, 3, typeof(ResManager.SimLoadWithParamFinished));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				// This wrapper pushes two values, the loaded object and the user value via
				// PushVarObject, so PCall is told 2 arguments.
				action2 = delegate(UnityEngine.Object param0, object param1)
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.PushVarObject(L, param1);
					func.PCall(top, 2);
					func.EndPCall(top);
				};
			}
			// Slot 4 may hold any Lua value. It is read after the callback and forwarded unchanged
			// to ResManager.
			object varObject = LuaScriptMgr.GetVarObject(L, 4);
			resManager2.SimLoadRes(fileName2, action2, varObject);
			result = 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.ZeroEngine.Base.ResManager.SimLoadRes");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SimLoadResSeq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
		// GetArrayString converts the Lua array in slot 2 into a string array of file names.
		string[] array = LuaScriptMgr.GetArrayString(L, 2);
		ResManager.SimMultiLoadFinished action;
		LuaTypes luaTypes = LuaDLL.lua_type(L, 3);
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			action = (ResManager.SimMultiLoadFinished)LuaScriptMgr.GetNetObject(L, 3, typeof(ResManager.SimMultiLoadFinished));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The whole Object array is pushed as a single Lua array, so the Lua function receives
			// one argument, not one per file.
			action = delegate(UnityEngine.Object[] param0)
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushArray(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		resManager.SimLoadResSeq(array, action);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SimLoadResCon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
		string[] array = LuaScriptMgr.GetArrayString(L, 2);
		ResManager.SimMultiLoadFinished action;
		LuaTypes luaTypes = LuaDLL.lua_type(L, 3);
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			action = (ResManager.SimMultiLoadFinished)LuaScriptMgr.GetNetObject(L, 3, typeof(ResManager.SimMultiLoadFinished));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			action = delegate(UnityEngine.Object[] param0)
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushArray(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		// Argument handling matches SimLoadResSeq exactly; only the ResManager method called
		// differs.
		resManager.SimLoadResCon(array, action);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SimLoadAB(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		// Both branches need three arguments and differ only in the delegate type checked for slot
		// 3. The AssetBundle overload is tested first, so a value that passes both checks goes
		// there.
		if (num == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(ResManager), typeof(string), typeof(ResManager.SimABLoadFinished)))
		{
			ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
			string fileName = LuaScriptMgr.GetString(L, 2);
			ResManager.SimABLoadFinished action;
			LuaTypes luaTypes = LuaDLL.lua_type(L, 3);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				// GetLuaObject returns an object, and the cast throws InvalidCastException if it
				// is not this delegate type.
				action = (ResManager.SimABLoadFinished)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				action = delegate(UnityEngine.Object param0, AssetBundle param1)
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					// The AssetBundle is cast to UnityEngine.Object so that the same Push overload
					// used for the loaded object handles it.
					LuaScriptMgr.Push(L, (UnityEngine.Object)param1);
					func.PCall(top, 2);
					func.EndPCall(top);
				};
			}
			resManager.SimLoadAB(fileName, action);
			result = 0;
		}
		else if (num == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(ResManager), typeof(string), typeof(ResManager.SimLoadFinished)))
		{
			ResManager resManager2 = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
			string fileName2 = LuaScriptMgr.GetString(L, 2);
			ResManager.SimLoadFinished action2;
			LuaTypes luaTypes2 = LuaDLL.lua_type(L, 3);
			if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
			{
				action2 = (ResManager.SimLoadFinished)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				action2 = delegate(UnityEngine.Object param0)
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}
			// This ResManager.SimLoadAB overload takes a SimLoadFinished callback, which receives
			// only the loaded object.
			resManager2.SimLoadAB(fileName2, action2);
			result = 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.ZeroEngine.Base.ResManager.SimLoadAB");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreLoadRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// The int returned by PreLoadRes becomes the single Lua return value.
		int n = resManager.PreLoadRes(luaString);
		LuaScriptMgr.Push(L, n);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadRes(IntPtr L)
	{
		// Exactly five arguments are needed: self, name, callback, user value and priority.
		LuaScriptMgr.CheckArgsCount(L, 5);
		ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		ResManager.LoadFinished action;
		LuaTypes luaTypes = LuaDLL.lua_type(L, 3);
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			action = (ResManager.LoadFinished)LuaScriptMgr.GetNetObject(L, 3, typeof(ResManager.LoadFinished));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// LoadResult is pushed with PushObject, so Lua receives it as one object argument.
			action = delegate(LoadResult param0)
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		object varObject = LuaScriptMgr.GetVarObject(L, 4);
		// Slot 5 comes back as a boxed enum. Unboxing it to int requires the enum's underlying
		// type to be int, and the result is then cast back to LoadPriority.
		LoadPriority loadPriority = (LoadPriority)((int)LuaScriptMgr.GetNetObject(L, 5, typeof(LoadPriority)));
		// LoadRes returns an int, which is pushed as this function's one result.
		int n = resManager.LoadRes(luaString, action, varObject, loadPriority);
		LuaScriptMgr.Push(L, n);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CancelLoadRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		ResManager.LoadFinished action;
		LuaTypes luaTypes = LuaDLL.lua_type(L, 3);
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			action = (ResManager.LoadFinished)LuaScriptMgr.GetNetObject(L, 3, typeof(ResManager.LoadFinished));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// A new delegate is built on every call, so LoadRes and CancelLoadRes each pass their
			// own delegate instance, even for the same Lua function.
			action = delegate(LoadResult param0)
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		// The int from CancelLoadRes is returned to Lua as one value.
		int n = resManager.CancelLoadRes(luaString, action);
		LuaScriptMgr.Push(L, n);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		// Only the self object is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
		resManager.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clearup(IntPtr L)
	{
		// Only the self object is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
		resManager.Clearup();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DelRes(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		// The ResItem overload is checked before the string overload. Both return an int that is
		// pushed as one result.
		if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ResManager), typeof(ResItem)))
		{
			ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
			ResItem resItem = (ResItem)LuaScriptMgr.GetLuaObject(L, 2);
			int n = resManager.DelRes(resItem);
			LuaScriptMgr.Push(L, n);
			result = 1;
		}
		else if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ResManager), typeof(string)))
		{
			ResManager resManager2 = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
			string abname = LuaScriptMgr.GetString(L, 2);
			int n2 = resManager2.DelRes(abname);
			LuaScriptMgr.Push(L, n2);
			result = 1;
		}
		else
		{
			// Raised when there are not exactly two arguments, or when slot 2 is neither a ResItem
			// nor a string.
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.ZeroEngine.Base.ResManager.DelRes");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResManager resManager = (ResManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Base.ResManager");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// The ResItem looked up by name is pushed as an object and returned as the single result.
		ResItem res = resManager.GetRes(luaString);
		LuaScriptMgr.PushObject(L, res);
		return 1;
	}
}
