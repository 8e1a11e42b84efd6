/*
 * Exposes a GuideMask UI component to Lua scripts under the name "Zero.UI.GuideMask". Register
 * must run on a Lua state before any script uses the type. After that, Lua calls reach the static
 * callbacks below; each reads its arguments from the Lua stack at L and returns how many results
 * it pushed. Field getters and setters take the instance from stack slot 1, while methods check
 * the argument count and then fetch the instance as self. New always raises an error, so instances
 * must reach Lua already created.
 */
using System;
using LuaInterface;

public class Zero_UI_GuideMaskWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes, so Lua can hold the System.Type of the wrapped
	/// component.
	/// </summary>
	private static System.Type classType = typeof(Zero.UI.GuideMask);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] m = new LuaMethod[]
		{
			new LuaMethod("DoUpdate", DoUpdate),
			new LuaMethod("IsRaycastLocationValid", IsRaycastLocationValid),
			new LuaMethod("New", _CreateZero_UI_GuideMask),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] f = new LuaField[]
		{
			new LuaField("arrow", get_arrow, set_arrow),
			new LuaField("center", get_center, set_center),
			new LuaField("size", get_size, set_size),
			new LuaField("guideImg", get_guideImg, set_guideImg),
		};

		// The last argument passes UnityEngine.UI.MaskableGraphic as the base type. The field
		// table lists arrow, center, size and guideImg only.
		LuaScriptMgr.RegisterLib(L, "Zero.UI.GuideMask", typeof(Zero.UI.GuideMask), m, f, typeof(UnityEngine.UI.MaskableGraphic));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the callback as called from native Lua code, which ahead-of-time
	/// compiled builds need in order to marshal the delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_UI_GuideMask(IntPtr L)
	{
		// luaL_error raises a Lua error, so New always fails.
		LuaDLL.luaL_error(L, "Zero.UI.GuideMask class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_arrow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.GuideMask v = (Zero.UI.GuideMask)o;
		// A null result has two causes, told apart by the Lua type at slot 1: a plain Lua table
		// means the name is not a member, and any other value is reported as indexing nil.
		// luaL_error raises in both branches and does not return, so the push below only runs with
		// a real instance.
		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name arrow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index arrow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.arrow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.GuideMask v = (Zero.UI.GuideMask)o;
		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name center");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index center on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.center);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.GuideMask v = (Zero.UI.GuideMask)o;
		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guideImg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.GuideMask v = (Zero.UI.GuideMask)o;
		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guideImg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guideImg on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.guideImg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_arrow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.GuideMask v = (Zero.UI.GuideMask)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name arrow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index arrow on a nil value");
			}
		}
        // Slot 2 holds the field key, so the assigned value is read from slot 3 and converted to a
        // RectTransform.
        v.arrow = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.GuideMask v = (Zero.UI.GuideMask)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name center");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index center on a nil value");
			}
		}
        // The new Vector2 is read from slot 3. Nothing is pushed, so the setter returns 0.
        v.center = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.GuideMask v = (Zero.UI.GuideMask)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}
        v.size = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guideImg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.GuideMask v = (Zero.UI.GuideMask)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guideImg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guideImg on a nil value");
			}
		}
        v.guideImg = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Exactly one argument is expected, the instance itself, because DoUpdate takes no
		// parameters.
		Zero.UI.GuideMask obj = (Zero.UI.GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.GuideMask");
		obj.DoUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRaycastLocationValid(IntPtr L)
	{
		// Three stack values are required: the instance at 1, a Vector2 position at 2 and a Camera
		// at 3. The bool that GuideMask returns is pushed back as the one result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.UI.GuideMask obj = (Zero.UI.GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.GuideMask");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		bool o = obj.IsRaycastLocationValid(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's overloaded == is used here, so a destroyed component compares equal
		// to nil. The as casts turn any argument that is not a UnityEngine.Object into null before
		// the comparison. For example, two handles to the same live GuideMask give true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
