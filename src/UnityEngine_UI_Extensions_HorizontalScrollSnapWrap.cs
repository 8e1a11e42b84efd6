/*
 * Exposes the HorizontalScrollSnap component to Lua scripts through the LuaInterface bridge.
 * Register builds a table of method callbacks and a table of field getter/setter pairs, then hands
 * both to LuaScriptMgr.RegisterLib. After that, Lua calls arrive at the static callbacks below
 * with a raw state pointer. Each callback reads its arguments from the Lua stack by position,
 * forwards them to the component, pushes any result and returns how many values it pushed. Apart
 * from the cached class type, no state is kept between calls.
 */
using System;
using UnityEngine.UI.Extensions;
using LuaInterface;

/// <summary>
/// Static-only wrapper with no per-instance data, so every callback works solely from the Lua stack
/// it is given.
/// </summary>
public class UnityEngine_UI_Extensions_HorizontalScrollSnapWrap
{
	/// <summary>
	/// Must run against a state before Lua code can use the name
	/// UnityEngine.UI.Extensions.HorizontalScrollSnap.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua sees with its callback; __eq is the metamethod Lua
		// consults when two values of this type are compared with ==.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("NextScreen", NextScreen),
			new LuaMethod("SelectScreen", SelectScreen),
			new LuaMethod("PreviousScreen", PreviousScreen),
			new LuaMethod("CurrentScreen", CurrentScreen),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("New", _CreateUnityEngine_UI_Extensions_HorizontalScrollSnap),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field has both a getter and a setter, so all six are readable and writable from
		// Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Pagination", get_Pagination, set_Pagination),
			new LuaField("NextButton", get_NextButton, set_NextButton),
			new LuaField("PrevButton", get_PrevButton, set_PrevButton),
			new LuaField("UseFastSwipe", get_UseFastSwipe, set_UseFastSwipe),
			new LuaField("FastSwipeThreshold", get_FastSwipeThreshold, set_FastSwipeThreshold),
			new LuaField("DefaultLength", get_DefaultLength, set_DefaultLength),
		};

		// MonoBehaviour is passed as the base type alongside the method and field tables.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Extensions.HorizontalScrollSnap", typeof(HorizontalScrollSnap), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to New, it raises a Lua error with the message below instead of creating an instance,
	/// so no component is ever constructed through this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_Extensions_HorizontalScrollSnap(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.Extensions.HorizontalScrollSnap class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once when the type is initialised and pushed by GetClassType on every call.
	/// </summary>
	static Type classType = typeof(HorizontalScrollSnap);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by all six getters. The component is taken from slot 1 with a plain
	/// cast, so a non-null value of another type makes the cast throw InvalidCastException instead
	/// of reaching the error branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Pagination(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		// A null result means slot 1 did not map to a component. A table there gets the
		// unknown-member message, while anything else, for example nil, gets the index-on-nil
		// message; both are raised through luaL_error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Pagination");
			else
				LuaDLL.luaL_error(L, "attempt to index Pagination on a nil value");
		}

		// Pushes the GameObject reference as the single result, hence the return of 1.
		LuaScriptMgr.Push(L, obj.Pagination);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NextButton(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name NextButton");
			else
				LuaDLL.luaL_error(L, "attempt to index NextButton on a nil value");
		}

		LuaScriptMgr.Push(L, obj.NextButton);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PrevButton(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PrevButton");
			else
				LuaDLL.luaL_error(L, "attempt to index PrevButton on a nil value");
		}

		LuaScriptMgr.Push(L, obj.PrevButton);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UseFastSwipe(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UseFastSwipe");
			else
				LuaDLL.luaL_error(L, "attempt to index UseFastSwipe on a nil value");
		}

		LuaScriptMgr.Push(L, obj.UseFastSwipe);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FastSwipeThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FastSwipeThreshold");
			else
				LuaDLL.luaL_error(L, "attempt to index FastSwipeThreshold on a nil value");
		}

		LuaScriptMgr.Push(L, obj.FastSwipeThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultLength(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DefaultLength");
			else
				LuaDLL.luaL_error(L, "attempt to index DefaultLength on a nil value");
		}

		LuaScriptMgr.Push(L, obj.DefaultLength);
		return 1;
	}

	/// <summary>
	/// Setter pattern shared by all six setters. It uses the same slot-1 lookup and error messages
	/// as the getters, but reads the new value from slot 3 and pushes nothing, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Pagination(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Pagination");
			else
				LuaDLL.luaL_error(L, "attempt to index Pagination on a nil value");
		}

		// The value in slot 3 is fetched as a UnityEngine.GameObject and cast; slot 2 is never
		// read.
		obj.Pagination = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NextButton(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name NextButton");
			else
				LuaDLL.luaL_error(L, "attempt to index NextButton on a nil value");
		}

		obj.NextButton = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PrevButton(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PrevButton");
			else
				LuaDLL.luaL_error(L, "attempt to index PrevButton on a nil value");
		}

		obj.PrevButton = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UseFastSwipe(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UseFastSwipe");
			else
				LuaDLL.luaL_error(L, "attempt to index UseFastSwipe on a nil value");
		}

		// Slot 3 is converted to a bool by GetBoolean before assignment.
		obj.UseFastSwipe = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FastSwipeThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FastSwipeThreshold");
			else
				LuaDLL.luaL_error(L, "attempt to index FastSwipeThreshold on a nil value");
		}

		// The Lua number arrives as a double, and the C# cast truncates toward zero, so 2.9 stores
		// 2 and -1.5 stores -1.
		obj.FastSwipeThreshold = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DefaultLength(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HorizontalScrollSnap obj = (HorizontalScrollSnap)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DefaultLength");
			else
				LuaDLL.luaL_error(L, "attempt to index DefaultLength on a nil value");
		}

		// Same truncation as FastSwipeThreshold, so 10.75 stores 10.
		obj.DefaultLength = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Method pattern. CheckArgsCount demands an exact number of stack values that includes the
	/// component itself, so a colon call such as snap:NextScreen() supplies the required count of
	/// 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NextScreen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Extensions.HorizontalScrollSnap obj = (UnityEngine.UI.Extensions.HorizontalScrollSnap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Extensions.HorizontalScrollSnap");
		obj.NextScreen();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SelectScreen(IntPtr L)
	{
		// Two values are required: the component and the target screen index.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Extensions.HorizontalScrollSnap obj = (UnityEngine.UI.Extensions.HorizontalScrollSnap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Extensions.HorizontalScrollSnap");
		// Fractional indices are truncated toward zero before the call, so 1.6 selects screen 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SelectScreen(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreviousScreen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Extensions.HorizontalScrollSnap obj = (UnityEngine.UI.Extensions.HorizontalScrollSnap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Extensions.HorizontalScrollSnap");
		obj.PreviousScreen();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CurrentScreen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Extensions.HorizontalScrollSnap obj = (UnityEngine.UI.Extensions.HorizontalScrollSnap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Extensions.HorizontalScrollSnap");
		// The int result is pushed as one Lua number, hence the return of 1.
		int o = obj.CurrentScreen();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The three drag callbacks share one shape: the component in slot 1 and a PointerEventData in
	/// slot 2, forwarded unchanged to the matching handler on the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Extensions.HorizontalScrollSnap obj = (UnityEngine.UI.Extensions.HorizontalScrollSnap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Extensions.HorizontalScrollSnap");
		// PointerEventData is a plain .NET object rather than a UnityEngine.Object, so it is read
		// with GetNetObject instead of GetUnityObject.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Extensions.HorizontalScrollSnap obj = (UnityEngine.UI.Extensions.HorizontalScrollSnap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Extensions.HorizontalScrollSnap");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Extensions.HorizontalScrollSnap obj = (UnityEngine.UI.Extensions.HorizontalScrollSnap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Extensions.HorizontalScrollSnap");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	/// <summary>
	/// Backs the __eq metamethod, so two Lua references to the same component compare equal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as-casts turn any value that is not a UnityEngine.Object into null, so two such
        // values compare equal to each other.
        UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Uses UnityEngine.Object's overloaded ==, under which a destroyed object also compares
        // equal to null.
        bool o = arg0 == arg1;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
