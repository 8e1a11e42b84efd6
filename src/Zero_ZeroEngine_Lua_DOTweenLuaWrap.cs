/*
 * Exposes the static tween builders of DOTweenLua to Lua scripts as a library table, plus a
 * parameterless constructor and a type accessor. Register pairs each Lua-visible name with a
 * callback and hands the table to LuaScriptMgr.RegisterLib. Every To* callback checks the exact
 * argument count and reads arguments from stack positions 1 upward. It turns the getter and setter
 * into C# delegates, either by unwrapping a .NET delegate object or by wrapping a Lua function in
 * a closure. It then calls the matching DOTweenLua method and pushes the returned TweenLua as its
 * single result. The closures capture both the state pointer L and the LuaFunction, so every later
 * call runs against that same Lua state.
 */
using System;
using LuaInterface;
using Zero;

public class Zero_ZeroEngine_Lua_DOTweenLuaWrap
{
	/// <summary>
	/// Cached once per process and returned as-is by GetClassType, so Lua gets the same Type object
	/// on every call.
	/// </summary>
	private static Type classType = typeof(Zero.ZeroEngine.Lua.DOTweenLua);

	/// <summary>
	/// Called with the Lua state during binding setup; until it runs, none of the callbacks below
	/// can be reached from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry maps a Lua-visible name to a static callback; "New" is the only name that
		// differs from its callback, mapping to the constructor wrapper.
		LuaMethod[] methods = new LuaMethod[]{
			new LuaMethod("ToGetSet", ToGetSet),
			new LuaMethod("ToSet", ToSet),
			new LuaMethod("ToRectOffset", ToRectOffset),
			new LuaMethod("ToRect", ToRect),
			new LuaMethod("ToColor", ToColor),
			new LuaMethod("ToQuaternion", ToQuaternion),
			new LuaMethod("ToVector4", ToVector4),
			new LuaMethod("ToVector3", ToVector3),
			new LuaMethod("ToVector2", ToVector2),
			new LuaMethod("ToStr", ToStr),
			new LuaMethod("ToArray", ToArray),
			new LuaMethod("ToAxis", ToAxis),
			new LuaMethod("New", _CreateZero_ZeroEngine_Lua_DOTweenLua),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Left empty, so the library exposes methods only, with no fields or properties.
		LuaField[] fields = new LuaField[]{
		};

		// The library name must match what Lua scripts index; DOTween's type is passed as the last
		// argument, after the empty field list.
		LuaScriptMgr.RegisterLib(L, "Zero.ZeroEngine.Lua.DOTweenLua", typeof(Zero.ZeroEngine.Lua.DOTweenLua), methods, fields, typeof(DG.Tweening.DOTween));
	}

	/// <summary>
	/// The attribute lets the callback be passed to native Lua as a function pointer under
	/// ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_ZeroEngine_Lua_DOTweenLua(IntPtr L)
	{
		// lua_gettop returns the number of arguments, because Lua passes a C function only its own
		// arguments on the stack.
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form is supported: DOTweenLua.New() gives count 0 and builds an
		// object, while New(1) gives count 1 and raises an error.
		if (count == 0)
		{
			Zero.ZeroEngine.Lua.DOTweenLua obj = new Zero.ZeroEngine.Lua.DOTweenLua();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error back into the calling script; the return below only
			// gives C# the return path every method needs.
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.ZeroEngine.Lua.DOTweenLua.New");
		}

		return 0;
	}

	/// <summary>
	/// Pushes the cached classType from the field above, so Lua receives the same Type object each
	/// time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	//DOTweenLua.DOGetter getter, DOTweenLua.DOSetter setter, double endValue, double duration
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToGetSet(IntPtr L)
	{
		// Requires exactly four arguments (getter, setter, end value, duration); any other count
		// fails before anything is read.
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetter arg0 = null;

		// Position 1 may hold either a Lua function or an already wrapped .NET delegate; the type
		// check picks which conversion applies.
		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			// Non-function values are treated as userdata wrapping a DOGetter and are cast
			// directly.
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetter)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetter));
		}
		else
		{
			// Takes a reference to the Lua function so it stays usable after this callback
			// returns.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			// Each time the getter runs, it calls the Lua function with no arguments and uses only
			// its first return value.
			arg0 = () =>
			{
				object[] objs = func.Call();
				// The cast is an unbox, so it succeeds only if the first result came back as a
				// boxed double; any other type throws InvalidCastException.
				return (double)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetter arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// Same two-way choice as for the getter, applied to position 2.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetter)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetter));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			// The setter closure calls the Lua function with the new value as its only argument
			// and ignores any results.
			arg1 = (double param0) =>
			{
				// BeginPCall returns a stack top; the same value is passed to PCall and EndPCall,
				// so the three calls must stay paired in this order.
				int top = func.BeginPCall();
				// Pushes onto the captured L, the same state this callback was given, so the value
				// lands on the stack the call was prepared on.
				LuaScriptMgr.Push(L, param0);
				// The 1 is the argument count and must match the single value pushed on the line
				// above.
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Positions 3 and 4 are read as numbers; for example ToGetSet(get, set, 10, 0.5) gives
		// arg2 = 10 and arg3 = 0.5.
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToGetSet(arg0, arg1, arg2, arg3);
		// The TweenLua is pushed as a userdata object, and returning 1 tells Lua the call produced
		// one result.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToSet(IntPtr L)
	{
		// Four arguments: a setter at position 1 followed by three numbers, with no getter
		// involved.
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetter arg0 = null;

		// Position 1 selects between a wrapped DOSetter and a Lua function, as in the other
		// setters.
		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetter)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetter));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = (double param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Positions 2, 3 and 4 go to DOTweenLua.ToSet in that order; for example ToSet(set, 0, 1,
		// 2) gives arg1 = 0, arg2 = 1, arg3 = 2.
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToSet(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterRectOffset getter, DOTweenLua.DOSetterRectOffset setter, UnityEngine.RectOffset endValue, double duration
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToRectOffset(IntPtr L)
	{
		// Same getter/setter/end/duration shape as ToGetSet, but the values are RectOffset
		// objects.
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRectOffset arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRectOffset)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRectOffset));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				// The first Lua result must be a wrapped RectOffset, or the cast throws.
				return (UnityEngine.RectOffset)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRectOffset arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRectOffset)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRectOffset));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (UnityEngine.RectOffset param0) =>
			{
				int top = func.BeginPCall();
				// PushObject is used because RectOffset is a reference type, so Lua receives a
				// userdata that refers to the object.
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// The end value must be a RectOffset userdata at position 3.
		UnityEngine.RectOffset arg2 = (UnityEngine.RectOffset)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.RectOffset));
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToRectOffset(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterRect getter, DOTweenLua.DOSetterRect setter, UnityEngine.Rect endValue, double duration
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToRect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRect arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		// Getter side for Rect values, chosen by the same function-or-delegate test.
		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRect)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRect));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				return (UnityEngine.Rect)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRect arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRect)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRect));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (UnityEngine.Rect param0) =>
			{
				int top = func.BeginPCall();
				// PushValue is used here, unlike the other setters, to hand the Rect struct to
				// Lua.
				LuaScriptMgr.PushValue(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// The cast unboxes a Rect, so position 3 must hold a boxed Rect.
		UnityEngine.Rect arg2 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rect));
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToRect(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterColor getter, DOTweenLua.DOSetterColor setter, UnityEngine.Color endValue, double duration
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterColor arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		// Getter side for Color values; a wrapped DOGetterColor is accepted as well as a Lua
		// function.
		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterColor)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterColor));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				return (UnityEngine.Color)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterColor arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterColor)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterColor));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (UnityEngine.Color param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// GetColor reads the end color at position 3 through LuaScriptMgr's Color conversion.
		UnityEngine.Color arg2 = LuaScriptMgr.GetColor(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToColor(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterQuaternion getter, DOTweenLua.DOSetterQuaternion setter, UnityEngine.Vector3 endValue, double duration
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToQuaternion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterQuaternion arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		// Getter and setter work in Quaternion values, while the end value below is a different
		// type.
		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterQuaternion)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterQuaternion));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				return (UnityEngine.Quaternion)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterQuaternion arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterQuaternion)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterQuaternion));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (UnityEngine.Quaternion param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// The end value is read as a Vector3, not a Quaternion, so a call looks like
		// ToQuaternion(get, set, Vector3(0, 90, 0), 1) while the getter must still return a
		// Quaternion.
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToQuaternion(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterVector4 getter, DOTweenLua.DOSetterVector4 setter, UnityEngine.Vector4 endValue, double duration
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToVector4(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector4 arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		// Vector4 variant of the same getter/setter conversion.
		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector4)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector4));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				return (UnityEngine.Vector4)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector4 arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector4)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector4));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (UnityEngine.Vector4 param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Position 3 is read with GetVector4, so it must carry four components.
		UnityEngine.Vector4 arg2 = LuaScriptMgr.GetVector4(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToVector4(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterVector3 getter, DOTweenLua.DOSetterVector3 setter, UnityEngine.Vector3 endValue, double duration
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToVector3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3 arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		// Vector3 variant; ToArray and ToAxis below use the same delegate types.
		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				return (UnityEngine.Vector3)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3 arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (UnityEngine.Vector3 param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Position 3 is read with GetVector3.
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToVector3(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterVector2 getter, DOTweenLua.DOSetterVector2 setter, UnityEngine.Vector2 endValue, double duration
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToVector2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector2 arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		// Vector2 variant of the same getter/setter conversion.
		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector2)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector2));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				return (UnityEngine.Vector2)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector2 arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector2)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector2));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (UnityEngine.Vector2 param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Position 3 is read with GetVector2.
		UnityEngine.Vector2 arg2 = LuaScriptMgr.GetVector2(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToVector2(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterStr getter, DOTweenLua.DOSetterStr setter, string endValue, double duration
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterStr arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		// String variant: the getter's first Lua result must be a string, or the cast throws.
		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterStr)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterStr));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				return (string)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterStr arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterStr)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterStr));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (string param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// GetLuaString reads the target string from position 3.
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToStr(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterVector3 getter, DOTweenLua.DOSetterVector3 setter, Vector3[] endValues, double[] durations
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToArray(IntPtr L)
	{
		// Uses the Vector3 getter and setter, but positions 3 and 4 are arrays rather than single
		// values.
		LuaScriptMgr.CheckArgsCount(L, 4);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3 arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				return (UnityEngine.Vector3)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3 arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (UnityEngine.Vector3 param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Both arrays are read from position 3 and 4 and passed on as read; for example two points
		// with durations {1, 0.5} give arg2.Length = 2 and arg3 = [1.0, 0.5].
		UnityEngine.Vector3[] arg2 = LuaScriptMgr.GetArrayObject<UnityEngine.Vector3>(L, 3);
		double[] arg3 = LuaScriptMgr.GetArrayNumber<double>(L, 4);
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToArray(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	//DOTweenLua.DOGetterVector3 getter, DOTweenLua.DOSetterVector3 setter, double endValue, double duration, DG.Tweening.AxisConstraint axis
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToAxis(IntPtr L)
	{
		// The only wrapper that takes five arguments; the fifth is the axis constraint.
		LuaScriptMgr.CheckArgsCount(L, 5);

		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3 arg0 = null;

		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);

			arg0 = () =>
			{
				object[] objs = func.Call();
				return (UnityEngine.Vector3)objs[0];
			};
		}

		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3 arg1 = null;

		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg1 = (UnityEngine.Vector3 param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Unlike ToVector3, the end value here is a single number, read from position 3, with the
		// duration at position 4.
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		// The constraint is fetched as a .NET object and unboxed, so position 5 must hold a boxed
		// AxisConstraint value rather than a plain number.
		DG.Tweening.AxisConstraint arg4 = (DG.Tweening.AxisConstraint)LuaScriptMgr.GetNetObject(L, 5, typeof(DG.Tweening.AxisConstraint));
		Zero.ZeroEngine.Lua.TweenLua o = Zero.ZeroEngine.Lua.DOTweenLua.ToAxis(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
