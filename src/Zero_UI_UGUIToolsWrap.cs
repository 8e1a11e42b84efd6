/*
 * Exposes the static helpers of Zero.UI.UGUITools to Lua scripts as a library named
 * "Zero.UI.UGUITools". Register pairs Lua names with static callbacks, adds three property
 * accessors, and hands them all to LuaScriptMgr.RegisterLib. Each callback reads its arguments
 * from the Lua stack of L and converts them to .NET types. It then calls the matching UGUITools
 * member and pushes any result back. The int it returns is the number of values pushed, which Lua
 * takes as the count of results. Overloads are chosen by argument count and, where counts tie, by
 * type checks tried in order; To also wraps Lua functions into DOTween getter and setter
 * delegates.
 */
using Zero;
using UnityEngine;
using System;
using LuaInterface;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;

public class Zero_UI_UGUIToolsWrap
{
	/// <summary>
	/// Cached once so that GetClassType can give Lua this same Type object without repeating
	/// typeof.
	/// </summary>
	private static Type classType = typeof(Zero.UI.UGUITools);

	public static void Register(IntPtr L)
	{
		// The string is the name scripts call and the delegate is the callback that runs. "New"
		// and "GetClassType" are the only entries that don't forward to a UGUITools member of the
		// same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("PlaySound", PlaySound),
			new LuaMethod("GetActive", GetActive),
			new LuaMethod("GetTypeName", GetTypeName),
			new LuaMethod("AddChild", AddChild),
			new LuaMethod("SimpleClone", SimpleClone),
			new LuaMethod("SetChildLayer", SetChildLayer),
			new LuaMethod("AddSprite", AddSprite),
			new LuaMethod("GetRoot", GetRoot),
			new LuaMethod("AddMissingComponent", AddMissingComponent),
			new LuaMethod("GetTypeByFirstpass", GetTypeByFirstpass),
			new LuaMethod("Destroy", Destroy),
			new LuaMethod("DestroyImmediate", DestroyImmediate),
			new LuaMethod("SetRectTransSize", SetRectTransSize),
			new LuaMethod("GetDayOfWeek", GetDayOfWeek),
			new LuaMethod("IsChild", IsChild),
			new LuaMethod("SetLayer", SetLayer),
			new LuaMethod("SetLayerWithIgnore", SetLayerWithIgnore),
			new LuaMethod("Round", Round),
			new LuaMethod("Save", Save),
			new LuaMethod("Load", Load),
			new LuaMethod("ApplyPMA", ApplyPMA),
			new LuaMethod("GetChildByName", GetChildByName),
			new LuaMethod("GetInactiveChild", GetInactiveChild),
			new LuaMethod("GetComponent", GetComponent),
			new LuaMethod("GetFuncName", GetFuncName),
			new LuaMethod("FindInChild", FindInChild),
			new LuaMethod("UpdateVerticalLayeroutGroup", UpdateVerticalLayeroutGroup),
			new LuaMethod("FindChild", FindChild),
			new LuaMethod("To", To),
			new LuaMethod("New", _CreateZero_UI_UGUITools),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter. fileAccess has a null setter, so this table
		// gives scripts a way to read it but not to assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("soundVolume", get_soundVolume, set_soundVolume),
			new LuaField("fileAccess", get_fileAccess, null),
			new LuaField("clipboard", get_clipboard, set_clipboard),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.UI.UGUITools", classType, regs, fields, null);
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
	/// ahead-of-time compiled Mono builds need for delegates passed to native code; every callback
	/// in these wrappers carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_UI_UGUITools(IntPtr L)
	{
		// luaL_error raises a Lua error, so any script call to New fails with this message. The
		// return below only satisfies the C# signature.
		LuaDLL.luaL_error(L, "Zero.UI.UGUITools class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_soundVolume(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.UI.UGUITools.soundVolume);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fileAccess(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.UI.UGUITools.fileAccess);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clipboard(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.UI.UGUITools.clipboard);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_soundVolume(IntPtr L)
	{
		// A setter finds the assigned value at stack slot 3, after the object and the key. The
		// (float) cast narrows the number, so 0.1 becomes the nearest float value.
		Zero.UI.UGUITools.soundVolume = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clipboard(IntPtr L)
	{
		// Same slot convention as set_soundVolume, read as a string.
		Zero.UI.UGUITools.clipboard = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySound(IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed, and that count picks the overload.
		// PlaySound(clip) takes the count 1 branch; PlaySound(clip, 0.5) takes count 2 with arg1 =
		// 0.5f; PlaySound(clip, 0.5, 1.2) takes count 3.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.AudioClip));
			UnityEngine.AudioSource o = Zero.UI.UGUITools.PlaySound(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.AudioClip));
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.AudioSource o = Zero.UI.UGUITools.PlaySound(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.AudioClip));
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.AudioSource o = Zero.UI.UGUITools.PlaySound(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Zero arguments, or more than three, end here with a Lua error; the return 0 after it
			// only satisfies the compiler.
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.UI.UGUITools.PlaySound");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActive(IntPtr L)
	{
		// Single-overload callbacks like this one check the argument count first and then read
		// each argument from a fixed slot, starting at 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Behaviour arg0 = (UnityEngine.Behaviour)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Behaviour));
		bool o = Zero.UI.UGUITools.GetActive(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		string o = Zero.UI.UGUITools.GetTypeName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddChild(IntPtr L)
	{
		// There are three overloads. With one argument the GameObject path runs. With two, the
		// GameObject,GameObject check runs before the GameObject,bool check, so the first match
		// decides; AddChild(parent, true) fails the first check and reaches the bool branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.GameObject o = Zero.UI.UGUITools.AddChild(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(UnityEngine.GameObject)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 2);
			UnityEngine.GameObject o = Zero.UI.UGUITools.AddChild(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(bool)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			// lua_toboolean follows Lua truthiness, so only nil and false give false; 0 and the
			// empty string both give true.
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			UnityEngine.GameObject o = Zero.UI.UGUITools.AddChild(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.UI.UGUITools.AddChild");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SimpleClone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject o = Zero.UI.UGUITools.SimpleClone(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChildLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		// The (int) cast truncates toward zero, so a layer passed from Lua as 5.9 arrives as 5 and
		// -1.5 arrives as -1.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		Zero.UI.UGUITools.SetChildLayer(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.Sprite arg1 = (UnityEngine.Sprite)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Sprite));
		UnityEngine.Material arg2 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		UnityEngine.UI.Image o = Zero.UI.UGUITools.AddSprite(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRoot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject o = Zero.UI.UGUITools.GetRoot(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMissingComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Component o = Zero.UI.UGUITools.AddMissingComponent(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeByFirstpass(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The result is a System.Type, pushed back to Lua the same way GetClassType pushes
		// classType.
		Type o = Zero.UI.UGUITools.GetTypeByFirstpass(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		Zero.UI.UGUITools.Destroy(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyImmediate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		Zero.UI.UGUITools.DestroyImmediate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRectTransSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Width and height are truncated the same way, so 100.7 is passed as 100.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		Zero.UI.UGUITools.SetRectTransSize(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDayOfWeek(IntPtr L)
	{
		// No arguments are expected. The int result is pushed as a Lua number.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = Zero.UI.UGUITools.GetDayOfWeek();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		bool o = Zero.UI.UGUITools.IsChild(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		Zero.UI.UGUITools.SetLayer(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayerWithIgnore(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Both ints truncate toward zero, so SetLayerWithIgnore(go, 8.0, 3.6) passes 8 and 3.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		Zero.UI.UGUITools.SetLayerWithIgnore(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Round(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 o = Zero.UI.UGUITools.Round(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Save(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// GetArrayNumber<byte> turns the value in slot 2 into a byte[] before Save receives it.
		// The bool that Save returns is pushed as the single result.
		byte[] arg1 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		bool o = Zero.UI.UGUITools.Save(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		byte[] o = Zero.UI.UGUITools.Load(arg0);
		// The byte[] result goes through PushArray rather than the Push overloads used elsewhere.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ApplyPMA(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 1);
		UnityEngine.Color o = Zero.UI.UGUITools.ApplyPMA(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildByName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The name comes first and the GameObject second here, the reverse of FindChild, so
		// scripts must follow each method's own argument order.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject o = Zero.UI.UGUITools.GetChildByName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInactiveChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		// The third argument is read with GetNetObject as a List<Transform>, so the script passes
		// a list object rather than plain values. The returned list goes back to Lua through
		// PushObject.
		List<UnityEngine.Transform> arg2 = (List<UnityEngine.Transform>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<UnityEngine.Transform>));
		List<UnityEngine.Transform> o = Zero.UI.UGUITools.GetInactiveChild(arg0, arg1, arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		UnityEngine.Component o = Zero.UI.UGUITools.GetComponent(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFuncName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetVarObject reads slot 1 without a fixed target type, matching GetFuncName's object
		// parameter.
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string o = Zero.UI.UGUITools.GetFuncName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindInChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Argument order is string, GameObject, string; the component found is pushed back as the
		// result.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.Component o = Zero.UI.UGUITools.FindInChild(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateVerticalLayeroutGroup(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		Zero.UI.UGUITools.UpdateVerticalLayeroutGroup(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Here the GameObject comes first and the name second.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.GameObject o = Zero.UI.UGUITools.FindChild(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int To(IntPtr L)
	{
		// To takes exactly four arguments: a getter, a setter, and two numbers.
		LuaScriptMgr.CheckArgsCount(L, 4);
		DG.Tweening.Core.DOGetter<System.Double> arg0 = null;
		// Each delegate slot accepts either a delegate object already on the stack or a plain Lua
		// function; a Lua function is wrapped in a C# closure below.
		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (DG.Tweening.Core.DOGetter<System.Double>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<System.Double>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
			// The closure keeps func and calls it each time the getter is invoked. The first
			// return value must be a boxed double: any other runtime type makes the unboxing cast
			// throw InvalidCastException, and an empty result throws IndexOutOfRangeException.
			arg0 = () =>
			{
				object[] objs = func.Call();
				return (double)objs[0];
			};
		}

		DG.Tweening.Core.DOSetter<System.Double> arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (DG.Tweening.Core.DOSetter<System.Double>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<System.Double>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The closure captures L, the state pointer of this call, and uses it every time the
			// setter runs.
			arg1 = (param0) =>
			{
				// BeginPCall takes the stack mark before the value is pushed. PCall(top, 1) then
				// calls func with param0 as its single argument, and EndPCall is handed the same
				// mark.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// The two numbers are read only after both delegates are built. To returns nothing to Lua,
		// hence return 0.
		double arg2 = (double)LuaScriptMgr.GetNumber(L, 3);
		double arg3 = (double)LuaScriptMgr.GetNumber(L, 4);
		Zero.UI.UGUITools.To(arg0, arg1, arg2, arg3);
		return 0;
	}
}
