/*
 * Exposes UMultiImageText to Lua as "Zero.UI.UMultiImageText", a plain object type built around a
 * GameObject and registered with object as its base. Unlike the component wrapper, New works here,
 * and methods fetch the receiver with GetNetObjectSelf. The properties are a click-link delegate,
 * the preferred sizes and a font size. Each property accessor checks for a null receiver and
 * raises a Lua error naming the member. A Lua function assigned to onClickLink is wrapped so that
 * link clicks call back into Lua with a table and a GameObject.
 */
using System;
using UnityEngine;
using Zero.UI;
using LuaInterface;

public class Zero_UI_UMultiImageTextWrap
{
	public Zero_UI_UMultiImageTextWrap()
	{
	}

	/// <summary>
	/// Cached Type pushed by GetClassType.
	/// </summary>
	private static Type classType = typeof(UMultiImageText);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Update", new LuaCSFunction(Zero_UI_UMultiImageTextWrap.Update)),
			new LuaMethod("setAlignment", new LuaCSFunction(Zero_UI_UMultiImageTextWrap.setAlignment)),
			new LuaMethod("setAlpha", new LuaCSFunction(Zero_UI_UMultiImageTextWrap.setAlpha)),
			new LuaMethod("setMsg", new LuaCSFunction(Zero_UI_UMultiImageTextWrap.setMsg)),
			new LuaMethod("New", new LuaCSFunction(Zero_UI_UMultiImageTextWrap._CreateZero_UI_UMultiImageText)),
			new LuaMethod("GetClassType", new LuaCSFunction(Zero_UI_UMultiImageTextWrap.GetClassType))
		};

		// onClickLink and fontSize are read-write; the preferred sizes are read-only, having a
		// null setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onClickLink", new LuaCSFunction(Zero_UI_UMultiImageTextWrap.get_onClickLink), new LuaCSFunction(Zero_UI_UMultiImageTextWrap.set_onClickLink)),
			new LuaField("preferredHeight", new LuaCSFunction(Zero_UI_UMultiImageTextWrap.get_preferredHeight), null),
			new LuaField("preferredWidth", new LuaCSFunction(Zero_UI_UMultiImageTextWrap.get_preferredWidth), null),
			new LuaField("fontSize", new LuaCSFunction(Zero_UI_UMultiImageTextWrap.get_fontSize), new LuaCSFunction(Zero_UI_UMultiImageTextWrap.set_fontSize))
		};

		LuaScriptMgr.RegisterLib(L, "Zero.UI.UMultiImageText", typeof(UMultiImageText), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateZero_UI_UMultiImageText(IntPtr L)
	{
		// Exactly one argument, a GameObject, is required; any other count raises a Lua error.
		int num = LuaDLL.lua_gettop(L);
		if (num == 1)
		{
			GameObject gameObject = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
			UMultiImageText o = new UMultiImageText(gameObject);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.UI.UMultiImageText.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClickLink(IntPtr L)
	{
		// A null receiver becomes a Lua error: a Lua table reports an unknown member, and any
		// other value reports indexing nil.
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageText uMultiImageText = (UMultiImageText)luaobject;
		if (uMultiImageText == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClickLink");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClickLink on a nil value");
			}
		}
		// The stored delegate is pushed as is, whether it came from C# or is a wrapper around a
		// Lua function.
		LuaScriptMgr.Push(L, uMultiImageText.onClickLink);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredHeight(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageText uMultiImageText = (UMultiImageText)luaobject;
		if (uMultiImageText == null)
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
		LuaScriptMgr.Push(L, uMultiImageText.preferredHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredWidth(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageText uMultiImageText = (UMultiImageText)luaobject;
		if (uMultiImageText == null)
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
		LuaScriptMgr.Push(L, uMultiImageText.preferredWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fontSize(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageText uMultiImageText = (UMultiImageText)luaobject;
		if (uMultiImageText == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uMultiImageText.fontSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClickLink(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageText uMultiImageText = (UMultiImageText)luaobject;
		if (uMultiImageText == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClickLink");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClickLink on a nil value");
			}
		}
		// The assigned value is at index 3. A value that is not a function is taken as an existing
		// VoidDelegate object, and a Lua function is wrapped.
		LuaTypes luaTypes2 = LuaDLL.lua_type(L, 3);
		if (luaTypes2 != LuaTypes.LUA_TFUNCTION)
		{
			uMultiImageText.onClickLink = (UMultiImageText.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UMultiImageText.VoidDelegate));
		}
		else
		{
			// The function is obtained with ToLuaFunction, not the GetLuaFunction call the method
			// wrappers use.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The wrapper replaces any previous onClickLink. Each call pushes the table, then the
			// GameObject, and runs the Lua function with those two arguments.
			uMultiImageText.onClickLink = delegate(LuaTable param0, GameObject param1)
			{
				int num = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(num, 2);
				func.EndPCall(num);
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fontSize(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		UMultiImageText uMultiImageText = (UMultiImageText)luaobject;
		if (uMultiImageText == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
		}
		// The Lua number is truncated toward zero: 14.9 becomes 14 and -2.5 becomes -2.
		uMultiImageText.fontSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes only the receiver, which must resolve to a UMultiImageText under the given type
		// name.
		UMultiImageText uMultiImageText = (UMultiImageText)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UMultiImageText");
		uMultiImageText.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setAlignment(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UMultiImageText uMultiImageText = (UMultiImageText)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UMultiImageText");
		// The anchor is fetched as a boxed object, unboxed through int and cast to TextAnchor.
		TextAnchor anchor = (TextAnchor)((int)LuaScriptMgr.GetNetObject(L, 2, typeof(TextAnchor)));
		uMultiImageText.setAlignment(anchor);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setAlpha(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UMultiImageText uMultiImageText = (UMultiImageText)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UMultiImageText");
		// Narrowed from Lua's double to float.
		float alpha = (float)LuaScriptMgr.GetNumber(L, 2);
		uMultiImageText.setAlpha(alpha);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setMsg(IntPtr L)
	{
		// Variadic: every argument after the message becomes an element of args, count - 2 in all.
		// Self and the message alone give an empty array.
		int count = LuaDLL.lua_gettop(L);
		UMultiImageText uMultiImageText = (UMultiImageText)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UMultiImageText");
		string inMsg = LuaScriptMgr.GetLuaString(L, 2);
		object[] args = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		uMultiImageText.setMsg(inMsg, args);
		return 0;
	}
}
