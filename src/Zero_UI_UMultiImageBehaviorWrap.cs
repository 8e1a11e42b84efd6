/*
 * Exposes the UMultiImageBehavior component to Lua as "Zero.UI.UMultiImageBehavior", registered
 * with MonoBehaviour as its base type. Lua can only reach instances that already exist, because
 * New always fails. Method callbacks fetch the receiver with GetUnityObjectSelf and forward typed
 * arguments from the stack. Property getters and setters first check for a null receiver and
 * report it as a Lua error. Link callbacks written in Lua are wrapped in delegates that call back
 * into Lua with a table and a GameObject.
 */
using System;
using UnityEngine;
using Zero.UI;
using LuaInterface;

public class Zero_UI_UMultiImageBehaviorWrap
{
	public Zero_UI_UMultiImageBehaviorWrap()
	{
	}

	/// <summary>
	/// Cached Type pushed by GetClassType.
	/// </summary>
	private static Type classType = typeof(UMultiImageBehavior);

	public static void Register(IntPtr L)
	{
		// "__eq" is registered with the methods, so Lua's == on two of these userdata goes through
		// Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.Init)),
			new LuaMethod("setAlignment", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.setAlignment)),
			new LuaMethod("setAlpha", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.setAlpha)),
			new LuaMethod("setMsg", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.setMsg)),
			new LuaMethod("setLayoutElement", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.setLayoutElement)),
			new LuaMethod("AddLinkCallback", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.AddLinkCallback)),
			new LuaMethod("Update", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.Update)),
			new LuaMethod("New", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap._CreateZero_UI_UMultiImageBehavior)),
			new LuaMethod("GetClassType", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.Lua_Eq))
		};

		// rectTrans is read-write. The preferred sizes get a null setter, so this table gives Lua
		// no way to assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("rectTrans", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.get_rectTrans), new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.set_rectTrans)),
			new LuaField("preferredHeight", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.get_preferredHeight), null),
			new LuaField("preferredWidth", new LuaCSFunction(Zero_UI_UMultiImageBehaviorWrap.get_preferredWidth), null)
		};

		LuaScriptMgr.RegisterLib(L, "Zero.UI.UMultiImageBehavior", typeof(UMultiImageBehavior), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateZero_UI_UMultiImageBehavior(IntPtr L)
	{
		// Always raises a Lua error, so no instance can be constructed from Lua.
		LuaDLL.luaL_error(L, "Zero.UI.UMultiImageBehavior class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rectTrans(IntPtr L)
	{
		// A null receiver becomes a Lua error: a Lua table at index 1 reports an unknown member,
		// and any other value reports indexing nil. The other getters and setters here repeat this
		// check.
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)luaobject;
		if (uMultiImageBehavior == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rectTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rectTrans on a nil value");
			}
		}
		// Reached only with a non-null receiver, after the check above.
		LuaScriptMgr.Push(L, uMultiImageBehavior.rectTrans);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredHeight(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)luaobject;
		if (uMultiImageBehavior == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredHeight on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uMultiImageBehavior.preferredHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredWidth(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)luaobject;
		if (uMultiImageBehavior == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredWidth on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uMultiImageBehavior.preferredWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rectTrans(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)luaobject;
		if (uMultiImageBehavior == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rectTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rectTrans on a nil value");
			}
		}
		// The new value is read from index 3; index 2 is not read here. It must resolve to a
		// RectTransform.
		uMultiImageBehavior.rectTrans = (RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes only the receiver. A receiver that is not a UMultiImageBehavior is rejected by
		// GetUnityObjectSelf under the given type name.
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UMultiImageBehavior");
		uMultiImageBehavior.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setAlignment(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UMultiImageBehavior");
		// The anchor is fetched as a boxed object, unboxed through int and cast back to
		// TextAnchor.
		TextAnchor anchor = (TextAnchor)((int)LuaScriptMgr.GetNetObject(L, 2, typeof(TextAnchor)));
		uMultiImageBehavior.setAlignment(anchor);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setAlpha(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UMultiImageBehavior");
		// Lua numbers arrive as double and are narrowed to float here.
		float alpha = (float)LuaScriptMgr.GetNumber(L, 2);
		uMultiImageBehavior.setAlpha(alpha);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setMsg(IntPtr L)
	{
		// Takes a variable number of arguments, so no count check is made. Everything after the
		// message goes into args. For example, self, "text", 3, "x" gives a top of 4 and a
		// two-element args array. Self and "text" alone give a top of 2 and an empty array.
		int count = LuaDLL.lua_gettop(L);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UMultiImageBehavior");
		string inMsg = LuaScriptMgr.GetLuaString(L, 2);
		object[] args = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		uMultiImageBehavior.setMsg(inMsg, args);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setLayoutElement(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UMultiImageBehavior");
		uMultiImageBehavior.setLayoutElement();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddLinkCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UMultiImageBehavior");
		UMultiImageText.VoidDelegate callback;
		// A non-function value at index 2 is taken as an existing VoidDelegate object. A Lua
		// function is wrapped so that each link event calls it with two arguments.
		if (LuaDLL.lua_type(L, 2) != LuaTypes.LUA_TFUNCTION)
		{
			callback = (UMultiImageText.VoidDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(UMultiImageText.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The wrapper pushes the LuaTable and then the GameObject, in that order, so the Lua
			// function receives them as its first and second parameters.
			callback = delegate(LuaTable param0, GameObject param1)
			{
				int num = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(num, 2);
				func.EndPCall(num);
			};
		}
		uMultiImageBehavior.AddLinkCallback(callback);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UMultiImageBehavior uMultiImageBehavior = (UMultiImageBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.UMultiImageBehavior");
		// Runs the component's Update on request from Lua; only the receiver is accepted.
		uMultiImageBehavior.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a UnityEngine.Object becomes null from the as cast. The comparison
		// uses Unity's overloaded == on UnityEngine.Object, not plain reference equality.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = obj == obj2;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
