/*
 * Exposes the BaseFinger class to Lua. Register hands LuaScriptMgr.RegisterLib a method table and
 * a table of getter/setter pairs, published under the name "BaseFinger". Each accessor is a static
 * callback that works on the Lua stack. The target object is at position 1. Getters push one value
 * and return 1. Setters read the new value from position 3 and return 0. Every field accessor runs
 * the same nil check first, so a bad target raises a Lua error before any member is touched. New
 * builds an instance only when called with no arguments, and GetGesture forwards to the instance
 * method.
 */
using System;
using LuaInterface;

public class BaseFingerWrap
{
	/// <summary>
	/// Computed once when the class is first used and returned unchanged by every GetClassType
	/// call.
	/// </summary>
	static Type classType = typeof(BaseFinger);

	/// <summary>
	/// Lua scripts see only the string names listed in regs and fields, so renaming one of those
	/// strings breaks scripts that use it, even if the C# member keeps its name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetGesture", GetGesture),
			new LuaMethod("New", _CreateBaseFinger),
			new LuaMethod("GetClassType", GetClassType),
		};

		// All twelve fields here are read-write, because each entry pairs a get_ callback with a
		// set_ callback.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("fingerIndex", get_fingerIndex, set_fingerIndex),
			new LuaField("touchCount", get_touchCount, set_touchCount),
			new LuaField("startPosition", get_startPosition, set_startPosition),
			new LuaField("position", get_position, set_position),
			new LuaField("deltaPosition", get_deltaPosition, set_deltaPosition),
			new LuaField("actionTime", get_actionTime, set_actionTime),
			new LuaField("deltaTime", get_deltaTime, set_deltaTime),
			new LuaField("pickedCamera", get_pickedCamera, set_pickedCamera),
			new LuaField("pickedObject", get_pickedObject, set_pickedObject),
			new LuaField("isGuiCamera", get_isGuiCamera, set_isGuiCamera),
			new LuaField("isOverGui", get_isOverGui, set_isOverGui),
			new LuaField("pickedUIElement", get_pickedUIElement, set_pickedUIElement),
		};

		LuaScriptMgr.RegisterLib(L, "BaseFinger", typeof(BaseFinger), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBaseFinger(IntPtr L)
	{
		// lua_gettop gives the number of values the caller passed. BaseFinger.New() yields 0 and
		// builds an instance, while BaseFinger.New(1) yields 1 and falls through to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			BaseFinger obj = new BaseFinger();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// The return 0 that follows only satisfies the C# signature, since standard Lua's
		// luaL_error raises an error instead of returning.
		LuaDLL.luaL_error(L, "invalid arguments to method: BaseFinger.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type so Lua code can hand it back to C# calls that expect a
		// System.Type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fingerIndex(IntPtr L)
	{
		// Position 1 holds the value being indexed, which is the object itself when Lua reads
		// finger.fingerIndex.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast runs before the null check. A nil value gives null and is handled below, but a
		// non-BaseFinger object would throw InvalidCastException here.
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			// The Lua type only chooses the message: a table gets "unknown member name", while nil
			// and other types get "attempt to index ... on a nil value".
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fingerIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fingerIndex on a nil value");
			}
		}

		// Reached only with a non-null obj, because standard luaL_error does not return.
		LuaScriptMgr.Push(L, obj.fingerIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name touchCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index touchCount on a nil value");
			}
		}

		// The int is pushed as a Lua number, so 3 reads back in Lua as 3.
		LuaScriptMgr.Push(L, obj.touchCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startPosition on a nil value");
			}
		}

		// Pushed through the Push overload for the field's type. set_startPosition reads the same
		// field back with GetVector2.
		LuaScriptMgr.Push(L, obj.startPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deltaPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name deltaPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index deltaPosition on a nil value");
			}
		}

		// Same check and push pattern as position. Only the member name and the field read differ.
		LuaScriptMgr.Push(L, obj.deltaPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_actionTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actionTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actionTime on a nil value");
			}
		}

		// A float widens exactly into a Lua number (a double), so no precision is lost on the way
		// out.
		LuaScriptMgr.Push(L, obj.actionTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deltaTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name deltaTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index deltaTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.deltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pickedCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pickedCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pickedCamera on a nil value");
			}
		}

		// The Camera reference is pushed as it is stored, through the Unity-object Push overload.
		LuaScriptMgr.Push(L, obj.pickedCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pickedObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pickedObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pickedObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.pickedObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isGuiCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isGuiCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isGuiCamera on a nil value");
			}
		}

		// The bool is pushed as a Lua boolean, not as 0 or 1.
		LuaScriptMgr.Push(L, obj.isGuiCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOverGui(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOverGui");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOverGui on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isOverGui);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pickedUIElement(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pickedUIElement");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pickedUIElement on a nil value");
			}
		}

		// Same pattern as pickedObject. Both fields hold a GameObject.
		LuaScriptMgr.Push(L, obj.pickedUIElement);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fingerIndex(IntPtr L)
	{
		// Setters repeat the getters' check, so assigning to a member of nil reports the same
		// messages as reading one.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fingerIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fingerIndex on a nil value");
			}
		}

		// Position 3 holds the assigned value because Lua's __newindex passes (object, key,
		// value). The (int) cast drops the fraction toward zero: 4.8 becomes 4, and -2.5 becomes
		// -2.
		obj.fingerIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns 0 because an assignment pushes nothing back to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_touchCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name touchCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index touchCount on a nil value");
			}
		}

		// Same truncation as fingerIndex: assigning 2.9 stores 2.
		obj.touchCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startPosition on a nil value");
			}
		}

		// GetVector2 converts the Lua value at position 3 into the Vector2 stored on the finger.
		obj.startPosition = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}

		obj.position = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_deltaPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name deltaPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index deltaPosition on a nil value");
			}
		}

		obj.deltaPosition = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_actionTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actionTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actionTime on a nil value");
			}
		}

		// The double is narrowed to float and rounded to the nearest float, so assigning 0.1
		// stores about 0.100000001.
		obj.actionTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_deltaTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name deltaTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index deltaTime on a nil value");
			}
		}

		// Same double-to-float narrowing as actionTime.
		obj.deltaTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pickedCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pickedCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pickedCamera on a nil value");
			}
		}

		// GetUnityObject is given typeof(Camera) as the expected type, and the result is then cast
		// to Camera for the assignment.
		obj.pickedCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pickedObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pickedObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pickedObject on a nil value");
			}
		}

		// Uses the same GetUnityObject path as pickedCamera, with GameObject as the expected type.
		obj.pickedObject = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isGuiCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isGuiCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isGuiCamera on a nil value");
			}
		}

		// GetBoolean reads position 3 into the bool field.
		obj.isGuiCamera = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOverGui(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOverGui");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOverGui on a nil value");
			}
		}

		obj.isOverGui = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pickedUIElement(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseFinger obj = (BaseFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pickedUIElement");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pickedUIElement on a nil value");
			}
		}

		// Stored as a GameObject, matching pickedObject.
		obj.pickedUIElement = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGesture(IntPtr L)
	{
		// Lua calls this as finger:GetGesture(), so the one expected argument is the finger
		// itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf fetches the receiver from position 1 and is passed the type name
		// "BaseFinger".
		BaseFinger obj = (BaseFinger)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseFinger");
		Gesture o = obj.GetGesture();
		// PushObject pushes the returned Gesture instance, so this callback returns one value.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
