/*
 * Exposes the EasyTouch component to Lua scripts through LuaInterface. Register passes two tables
 * to LuaScriptMgr.RegisterLib under the global name "EasyTouch", with MonoBehaviour given as the
 * base type. One table maps names to static methods; the other pairs a getter with a setter for
 * each component member. Each callback receives the Lua state pointer, reads its arguments off the
 * Lua stack, forwards them to EasyTouch, pushes any result and returns how many values it pushed.
 * Field accessors take the target component from stack slot 1 and setters take the new value from
 * slot 3, while static wrappers check the argument count first and then read from slot 1 upward.
 * The only state kept here is the cached type, so Register must run on a Lua state before scripts
 * can use any of these names.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// All members are static, because the registration tables need plain functions with the
/// LuaCSFunction shape (Lua state pointer in, pushed-value count out).
/// </summary>
public class EasyTouchWrap {
	/// <summary>
	/// Cached once and shared by Register and GetClassType, so both hand Lua the same Type object.
	/// </summary>
	private static Type classType = typeof(EasyTouch);

	/// <summary>
	/// Builds both registration tables and registers them on the given Lua state. The string in
	/// each entry is the exact name Lua code must call, so renaming a C# method here does not
	/// rename it for scripts. Names such as "SetUICompatibily", "GetUIComptability",
	/// "GetlongTapTime" and "GetSecondeFingerSimulation" must be kept as they stand, or existing
	/// scripts stop finding them.
	/// </summary>
	public static void Register(IntPtr L) {
		// Static-call table. Most entries forward to a static EasyTouch method of the same name.
		// "New" is routed to a callback that only raises an error, "GetClassType" returns the
		// cached type, and "__eq" takes the name Lua uses for its equality metamethod, so
		// comparing two values with == in Lua lands in Lua_Eq.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("IsFingerOverUIElement", IsFingerOverUIElement),
			new LuaMethod("GetCurrentPickedUIElement", GetCurrentPickedUIElement),
			new LuaMethod("GetCurrentPickedObject", GetCurrentPickedObject),
			new LuaMethod("GetTouchCount", GetTouchCount),
			new LuaMethod("ResetTouch", ResetTouch),
			new LuaMethod("SetEnabled", SetEnabled),
			new LuaMethod("GetEnabled", GetEnabled),
			new LuaMethod("SetUICompatibily", SetUICompatibily),
			new LuaMethod("GetUIComptability", GetUIComptability),
			new LuaMethod("SetAutoUpdateUI", SetAutoUpdateUI),
			new LuaMethod("GetAutoUpdateUI", GetAutoUpdateUI),
			new LuaMethod("SetNGUICompatibility", SetNGUICompatibility),
			new LuaMethod("GetNGUICompatibility", GetNGUICompatibility),
			new LuaMethod("SetEnableAutoSelect", SetEnableAutoSelect),
			new LuaMethod("GetEnableAutoSelect", GetEnableAutoSelect),
			new LuaMethod("SetAutoUpdatePickedObject", SetAutoUpdatePickedObject),
			new LuaMethod("GetAutoUpdatePickedObject", GetAutoUpdatePickedObject),
			new LuaMethod("Set3DPickableLayer", Set3DPickableLayer),
			new LuaMethod("Get3DPickableLayer", Get3DPickableLayer),
			new LuaMethod("AddCamera", AddCamera),
			new LuaMethod("RemoveCamera", RemoveCamera),
			new LuaMethod("GetCamera", GetCamera),
			new LuaMethod("SetEnable2DCollider", SetEnable2DCollider),
			new LuaMethod("GetEnable2DCollider", GetEnable2DCollider),
			new LuaMethod("Set2DPickableLayer", Set2DPickableLayer),
			new LuaMethod("Get2DPickableLayer", Get2DPickableLayer),
			new LuaMethod("SetGesturePriority", SetGesturePriority),
			new LuaMethod("GetGesturePriority", GetGesturePriority),
			new LuaMethod("SetStationaryTolerance", SetStationaryTolerance),
			new LuaMethod("GetStationaryTolerance", GetStationaryTolerance),
			new LuaMethod("SetLongTapTime", SetLongTapTime),
			new LuaMethod("GetlongTapTime", GetlongTapTime),
			new LuaMethod("SetDoubleTapTime", SetDoubleTapTime),
			new LuaMethod("GetDoubleTapTime", GetDoubleTapTime),
			new LuaMethod("SetSwipeTolerance", SetSwipeTolerance),
			new LuaMethod("GetSwipeTolerance", GetSwipeTolerance),
			new LuaMethod("SetEnable2FingersGesture", SetEnable2FingersGesture),
			new LuaMethod("GetEnable2FingersGesture", GetEnable2FingersGesture),
			new LuaMethod("SetTwoFingerPickMethod", SetTwoFingerPickMethod),
			new LuaMethod("GetTwoFingerPickMethod", GetTwoFingerPickMethod),
			new LuaMethod("SetEnablePinch", SetEnablePinch),
			new LuaMethod("GetEnablePinch", GetEnablePinch),
			new LuaMethod("SetMinPinchLength", SetMinPinchLength),
			new LuaMethod("GetMinPinchLength", GetMinPinchLength),
			new LuaMethod("SetEnableTwist", SetEnableTwist),
			new LuaMethod("GetEnableTwist", GetEnableTwist),
			new LuaMethod("SetMinTwistAngle", SetMinTwistAngle),
			new LuaMethod("GetMinTwistAngle", GetMinTwistAngle),
			new LuaMethod("GetSecondeFingerSimulation", GetSecondeFingerSimulation),
			new LuaMethod("SetSecondFingerSimulation", SetSecondFingerSimulation),
			new LuaMethod("GetIgnoreLayer", GetIgnoreLayer),
			new LuaMethod("SetIgnoreLayer", SetIgnoreLayer),
			new LuaMethod("New", _CreateEasyTouch),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Field table. Each entry gives a Lua-visible name, the getter run when a script reads it
		// and the setter run when a script assigns it. "instance" works on the static
		// EasyTouch.instance; every other entry works on the component object that Lua passes as
		// the first stack value.
		LuaField[] fields = new LuaField[] {
			new LuaField("instance", get_instance, set_instance),
			new LuaField("enable", get_enable, set_enable),
			new LuaField("enableRemote", get_enableRemote, set_enableRemote),
			new LuaField("gesturePriority", get_gesturePriority, set_gesturePriority),
			new LuaField("StationaryTolerance", get_StationaryTolerance, set_StationaryTolerance),
			new LuaField("longTapTime", get_longTapTime, set_longTapTime),
			new LuaField("swipeTolerance", get_swipeTolerance, set_swipeTolerance),
			new LuaField("minPinchLength", get_minPinchLength, set_minPinchLength),
			new LuaField("minTwistAngle", get_minTwistAngle, set_minTwistAngle),
			new LuaField("doubleTapDetection", get_doubleTapDetection, set_doubleTapDetection),
			new LuaField("doubleTapTime", get_doubleTapTime, set_doubleTapTime),
			new LuaField("enable2FingersGesture", get_enable2FingersGesture, set_enable2FingersGesture),
			new LuaField("enableTwist", get_enableTwist, set_enableTwist),
			new LuaField("enablePinch", get_enablePinch, set_enablePinch),
			new LuaField("enable2FingersSwipe", get_enable2FingersSwipe, set_enable2FingersSwipe),
			new LuaField("twoFingerPickMethod", get_twoFingerPickMethod, set_twoFingerPickMethod),
			new LuaField("touchCameras", get_touchCameras, set_touchCameras),
			new LuaField("autoSelect", get_autoSelect, set_autoSelect),
			new LuaField("pickableLayers3D", get_pickableLayers3D, set_pickableLayers3D),
			new LuaField("enable2D", get_enable2D, set_enable2D),
			new LuaField("pickableLayers2D", get_pickableLayers2D, set_pickableLayers2D),
			new LuaField("autoUpdatePickedObject", get_autoUpdatePickedObject, set_autoUpdatePickedObject),
			new LuaField("allowUIDetection", get_allowUIDetection, set_allowUIDetection),
			new LuaField("enableUIMode", get_enableUIMode, set_enableUIMode),
			new LuaField("autoUpdatePickedUI", get_autoUpdatePickedUI, set_autoUpdatePickedUI),
			new LuaField("enabledNGuiMode", get_enabledNGuiMode, set_enabledNGuiMode),
			new LuaField("nGUILayers", get_nGUILayers, set_nGUILayers),
			new LuaField("nGUICameras", get_nGUICameras, set_nGUICameras),
			new LuaField("enableSimulation", get_enableSimulation, set_enableSimulation),
			new LuaField("twistKey", get_twistKey, set_twistKey),
			new LuaField("swipeKey", get_swipeKey, set_swipeKey),
			new LuaField("showGuiInspector", get_showGuiInspector, set_showGuiInspector),
			new LuaField("showSelectInspector", get_showSelectInspector, set_showSelectInspector),
			new LuaField("showGestureInspector", get_showGestureInspector, set_showGestureInspector),
			new LuaField("showTwoFingerInspector", get_showTwoFingerInspector, set_showTwoFingerInspector),
			new LuaField("showSecondFingerInspector", get_showSecondFingerInspector, set_showSecondFingerInspector),
			new LuaField("secondFingerTexture", get_secondFingerTexture, set_secondFingerTexture),
		};

		// Both arrays must be complete before this call, since RegisterLib receives them as built.
		// typeof(MonoBehaviour) is passed as the base type argument alongside the EasyTouch type.
		LuaScriptMgr.RegisterLib(L, "EasyTouch", classType, regs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Bound as "New" in the method table. It never creates a component and always reports a Lua
	/// error instead, so scripts have to reach an existing EasyTouch, for example through the
	/// instance field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEasyTouch(IntPtr L) {
		LuaDLL.luaL_error(L, "EasyTouch class does not have a constructor function");
		// Zero means no values were pushed, for the case where control comes back from luaL_error.
		return 0;
	}

	/// <summary>
	/// Bound as "GetClassType"; it takes no stack arguments and pushes the cached EasyTouch Type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		// One value, the Type, is left on the stack for Lua.
		return 1;
	}

	/// <summary>
	/// Getter for "instance". It reads the static EasyTouch.instance and ignores whatever object
	/// Lua passed, so the result is the same whichever table or component the script indexed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L) {
		LuaScriptMgr.Push(L, EasyTouch.instance);
		return 1;
	}

	/// <summary>
	/// Getter for "enable", and the pattern every instance getter below repeats: fetch the indexed
	/// object from slot 1, cast it, report a member-specific Lua error when it is null, then push
	/// the member's current value and return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enable(IntPtr L) {
		// Slot 1 holds the value being indexed; GetLuaObject maps it back to the C# object it
		// stands for.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast rather than "as", so a mapped object of another type throws
		// InvalidCastException here instead of reaching the null check.
		EasyTouch obj = (EasyTouch)o;

		// Null means slot 1 held nothing that maps to an EasyTouch object.
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// The Lua type decides the message. A table gets "unknown member name enable"; nil or
			// any other value gets "attempt to index enable on a nil value". For example, calling
			// the getter with a plain Lua table yields the first message, and calling it with nil
			// yields the second.
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enable");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enable on a nil value");
			}
		}

		// Pushes the boolean flag; one value is returned to Lua.
		LuaScriptMgr.Push(L, obj.enable);
		return 1;
	}

	/// <summary>
	/// Getter for "enableRemote", a boolean. It has the same slot-1 lookup and null messages as
	/// get_enable, with the member name swapped into the error text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableRemote(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enableRemote");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enableRemote on a nil value");
			}
		}

		// The message text names enableRemote, so a Lua stack trace points at the member the
		// script touched.
		LuaScriptMgr.Push(L, obj.enableRemote);
		return 1;
	}

	/// <summary>
	/// Getter for "gesturePriority". The value pushed is of the nested enum type
	/// EasyTouch.GesturePriority, and set_gesturePriority reads that same type back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gesturePriority(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name gesturePriority");
			} else {
				LuaDLL.luaL_error(L, "attempt to index gesturePriority on a nil value");
			}
		}

		// Push is given the enum value, the same value the static GetGesturePriority wrapper
		// pushes.
		LuaScriptMgr.Push(L, obj.gesturePriority);
		return 1;
	}

	/// <summary>
	/// Getter for "StationaryTolerance", a float member. Lua receives it as a number, so a script
	/// that stores it and writes it back goes through a float-to-double-to-float round trip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StationaryTolerance(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name StationaryTolerance");
			} else {
				LuaDLL.luaL_error(L, "attempt to index StationaryTolerance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StationaryTolerance);
		return 1;
	}

	/// <summary>
	/// Getter for "longTapTime", a numeric member that set_longTapTime narrows back to float on
	/// write.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_longTapTime(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name longTapTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index longTapTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.longTapTime);
		return 1;
	}

	/// <summary>
	/// Getter for "swipeTolerance", a numeric member. It is pushed as a Lua number and written back
	/// through a float cast in set_swipeTolerance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_swipeTolerance(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name swipeTolerance");
			} else {
				LuaDLL.luaL_error(L, "attempt to index swipeTolerance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.swipeTolerance);
		return 1;
	}

	/// <summary>
	/// Getter for "minPinchLength", a numeric member read from the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minPinchLength(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name minPinchLength");
			} else {
				LuaDLL.luaL_error(L, "attempt to index minPinchLength on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.minPinchLength);
		return 1;
	}

	/// <summary>
	/// Getter for "minTwistAngle", a numeric member read from the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minTwistAngle(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name minTwistAngle");
			} else {
				LuaDLL.luaL_error(L, "attempt to index minTwistAngle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.minTwistAngle);
		return 1;
	}

	/// <summary>
	/// Getter for "doubleTapDetection". The member is of the nested EasyTouch.DoubleTapDetection
	/// type, and its setter reads it back with GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_doubleTapDetection(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name doubleTapDetection");
			} else {
				LuaDLL.luaL_error(L, "attempt to index doubleTapDetection on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.doubleTapDetection);
		return 1;
	}

	/// <summary>
	/// Getter for "doubleTapTime", a numeric member. The setter narrows it to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_doubleTapTime(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name doubleTapTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index doubleTapTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.doubleTapTime);
		return 1;
	}

	/// <summary>
	/// Getter for "enable2FingersGesture", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enable2FingersGesture(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enable2FingersGesture");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enable2FingersGesture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enable2FingersGesture);
		return 1;
	}

	/// <summary>
	/// Getter for "enableTwist", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableTwist(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enableTwist");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enableTwist on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enableTwist);
		return 1;
	}

	/// <summary>
	/// Getter for "enablePinch", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enablePinch(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enablePinch");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enablePinch on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enablePinch);
		return 1;
	}

	/// <summary>
	/// Getter for "enable2FingersSwipe". Unlike most members, it has no static Get/Set pair in the
	/// method table, so this field entry is the only route to it from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enable2FingersSwipe(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enable2FingersSwipe");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enable2FingersSwipe on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enable2FingersSwipe);
		return 1;
	}

	/// <summary>
	/// Getter for "twoFingerPickMethod", of the nested EasyTouch.TwoFingerPickMethod type. It is
	/// also reachable through the static GetTwoFingerPickMethod wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_twoFingerPickMethod(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name twoFingerPickMethod");
			} else {
				LuaDLL.luaL_error(L, "attempt to index twoFingerPickMethod on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.twoFingerPickMethod);
		return 1;
	}

	/// <summary>
	/// Getter for "touchCameras", a List&lt;ECamera&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchCameras(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name touchCameras");
			} else {
				LuaDLL.luaL_error(L, "attempt to index touchCameras on a nil value");
			}
		}

		// PushObject is used here rather than Push, because the member is a generic list object
		// rather than a primitive or Unity object. Lua receives the list object itself, so changes
		// made through it from Lua affect the component's list.
		LuaScriptMgr.PushObject(L, obj.touchCameras);
		return 1;
	}

	/// <summary>
	/// Getter for "autoSelect", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoSelect(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name autoSelect");
			} else {
				LuaDLL.luaL_error(L, "attempt to index autoSelect on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.autoSelect);
		return 1;
	}

	/// <summary>
	/// Getter for "pickableLayers3D", a UnityEngine.LayerMask struct.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pickableLayers3D(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name pickableLayers3D");
			} else {
				LuaDLL.luaL_error(L, "attempt to index pickableLayers3D on a nil value");
			}
		}

		// LayerMask is a value type, so it goes through PushValue instead of Push or PushObject.
		LuaScriptMgr.PushValue(L, obj.pickableLayers3D);
		return 1;
	}

	/// <summary>
	/// Getter for "enable2D", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enable2D(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enable2D");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enable2D on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enable2D);
		return 1;
	}

	/// <summary>
	/// Getter for "pickableLayers2D", another LayerMask pushed with PushValue, like
	/// pickableLayers3D.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pickableLayers2D(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name pickableLayers2D");
			} else {
				LuaDLL.luaL_error(L, "attempt to index pickableLayers2D on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.pickableLayers2D);
		return 1;
	}

	/// <summary>
	/// Getter for "autoUpdatePickedObject", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoUpdatePickedObject(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name autoUpdatePickedObject");
			} else {
				LuaDLL.luaL_error(L, "attempt to index autoUpdatePickedObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.autoUpdatePickedObject);
		return 1;
	}

	/// <summary>
	/// Getter for "allowUIDetection", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allowUIDetection(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name allowUIDetection");
			} else {
				LuaDLL.luaL_error(L, "attempt to index allowUIDetection on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.allowUIDetection);
		return 1;
	}

	/// <summary>
	/// Getter for "enableUIMode", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableUIMode(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enableUIMode");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enableUIMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enableUIMode);
		return 1;
	}

	/// <summary>
	/// Getter for "autoUpdatePickedUI", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoUpdatePickedUI(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name autoUpdatePickedUI");
			} else {
				LuaDLL.luaL_error(L, "attempt to index autoUpdatePickedUI on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.autoUpdatePickedUI);
		return 1;
	}

	/// <summary>
	/// Getter for "enabledNGuiMode", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enabledNGuiMode(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enabledNGuiMode");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enabledNGuiMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enabledNGuiMode);
		return 1;
	}

	/// <summary>
	/// Getter for "nGUILayers", a LayerMask. Like the other mask getters it uses PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nGUILayers(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name nGUILayers");
			} else {
				LuaDLL.luaL_error(L, "attempt to index nGUILayers on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.nGUILayers);
		return 1;
	}

	/// <summary>
	/// Getter for "nGUICameras", a List&lt;Camera&gt;. Like touchCameras it goes through
	/// PushObject, so Lua gets the list object itself rather than a table of cameras.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nGUICameras(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name nGUICameras");
			} else {
				LuaDLL.luaL_error(L, "attempt to index nGUICameras on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.nGUICameras);
		return 1;
	}

	/// <summary>
	/// Getter for "enableSimulation", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableSimulation(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enableSimulation");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enableSimulation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enableSimulation);
		return 1;
	}

	/// <summary>
	/// Getter for "twistKey", a UnityEngine.KeyCode enum value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_twistKey(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name twistKey");
			} else {
				LuaDLL.luaL_error(L, "attempt to index twistKey on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.twistKey);
		return 1;
	}

	/// <summary>
	/// Getter for "swipeKey", a UnityEngine.KeyCode enum value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_swipeKey(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name swipeKey");
			} else {
				LuaDLL.luaL_error(L, "attempt to index swipeKey on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.swipeKey);
		return 1;
	}

	/// <summary>
	/// Getter for "showGuiInspector", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showGuiInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showGuiInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showGuiInspector on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.showGuiInspector);
		return 1;
	}

	/// <summary>
	/// Getter for "showSelectInspector", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showSelectInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showSelectInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showSelectInspector on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.showSelectInspector);
		return 1;
	}

	/// <summary>
	/// Getter for "showGestureInspector", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showGestureInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showGestureInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showGestureInspector on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.showGestureInspector);
		return 1;
	}

	/// <summary>
	/// Getter for "showTwoFingerInspector", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showTwoFingerInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showTwoFingerInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showTwoFingerInspector on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.showTwoFingerInspector);
		return 1;
	}

	/// <summary>
	/// Getter for "showSecondFingerInspector", a boolean member of the component in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showSecondFingerInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showSecondFingerInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showSecondFingerInspector on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.showSecondFingerInspector);
		return 1;
	}

	/// <summary>
	/// Getter for "secondFingerTexture", a UnityEngine Texture reference pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_secondFingerTexture(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name secondFingerTexture");
			} else {
				LuaDLL.luaL_error(L, "attempt to index secondFingerTexture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.secondFingerTexture);
		return 1;
	}

	/// <summary>
	/// Setter for "instance". It skips the slot-1 null check, because it writes the static field.
	/// The value comes from slot 3 and must be convertible by GetUnityObject to EasyTouch, and the
	/// assignment replaces the instance that every later get_instance call returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_instance(IntPtr L) {
		// The direct cast means a Unity object of some other type throws here instead of being
		// stored.
		EasyTouch.instance = (EasyTouch)LuaScriptMgr.GetUnityObject(L, 3, typeof(EasyTouch));
		return 0;
	}

	/// <summary>
	/// Setter for "enable", and the pattern every instance setter below repeats: the same slot-1
	/// lookup and null messages as the getters, then a read of the new value from slot 3 into the
	/// member, returning 0 because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enable(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enable");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enable on a nil value");
			}
		}

		// The value is read from slot 3; slot 2 is never read by these setters.
		obj.enable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "enableRemote". GetBoolean reads slot 3 and the result is stored straight into
	/// the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableRemote(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enableRemote");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enableRemote on a nil value");
			}
		}

		obj.enableRemote = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "gesturePriority". GetNetObject is asked for the EasyTouch.GesturePriority type,
	/// and the result is unboxed to that enum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gesturePriority(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name gesturePriority");
			} else {
				LuaDLL.luaL_error(L, "attempt to index gesturePriority on a nil value");
			}
		}

		// Unboxing to an enum throws if GetNetObject hands back null, so the assignment only runs
		// for a non-null result.
		obj.gesturePriority = (EasyTouch.GesturePriority)LuaScriptMgr.GetNetObject(L, 3, typeof(EasyTouch.GesturePriority));
		return 0;
	}

	/// <summary>
	/// Setter for "StationaryTolerance". The Lua number arrives as a double and is narrowed to
	/// float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StationaryTolerance(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name StationaryTolerance");
			} else {
				LuaDLL.luaL_error(L, "attempt to index StationaryTolerance on a nil value");
			}
		}

		// The float cast rounds to the nearest float; for example, 0.1 is stored as about
		// 0.100000001.
		obj.StationaryTolerance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "longTapTime". The slot-3 number is narrowed to float before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_longTapTime(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name longTapTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index longTapTime on a nil value");
			}
		}

		obj.longTapTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "swipeTolerance". The slot-3 number is narrowed to float; values beyond float
	/// range become infinity under the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_swipeTolerance(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name swipeTolerance");
			} else {
				LuaDLL.luaL_error(L, "attempt to index swipeTolerance on a nil value");
			}
		}

		obj.swipeTolerance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "minPinchLength". The slot-3 number is narrowed to float before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minPinchLength(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name minPinchLength");
			} else {
				LuaDLL.luaL_error(L, "attempt to index minPinchLength on a nil value");
			}
		}

		obj.minPinchLength = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "minTwistAngle". The slot-3 number is narrowed to float before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minTwistAngle(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name minTwistAngle");
			} else {
				LuaDLL.luaL_error(L, "attempt to index minTwistAngle on a nil value");
			}
		}

		obj.minTwistAngle = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "doubleTapDetection". It reads the nested EasyTouch.DoubleTapDetection enum
	/// through GetNetObject and unboxes it, so a null result throws at the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_doubleTapDetection(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name doubleTapDetection");
			} else {
				LuaDLL.luaL_error(L, "attempt to index doubleTapDetection on a nil value");
			}
		}

		obj.doubleTapDetection = (EasyTouch.DoubleTapDetection)LuaScriptMgr.GetNetObject(L, 3, typeof(EasyTouch.DoubleTapDetection));
		return 0;
	}

	/// <summary>
	/// Setter for "doubleTapTime". The slot-3 number is narrowed to float, the same conversion
	/// SetDoubleTapTime applies to its argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_doubleTapTime(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name doubleTapTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index doubleTapTime on a nil value");
			}
		}

		obj.doubleTapTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "enable2FingersGesture". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enable2FingersGesture(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enable2FingersGesture");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enable2FingersGesture on a nil value");
			}
		}

		obj.enable2FingersGesture = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "enableTwist". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableTwist(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enableTwist");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enableTwist on a nil value");
			}
		}

		obj.enableTwist = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "enablePinch". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enablePinch(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enablePinch");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enablePinch on a nil value");
			}
		}

		obj.enablePinch = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "enable2FingersSwipe", the only way to write this member from Lua, since no
	/// static wrapper targets it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enable2FingersSwipe(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enable2FingersSwipe");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enable2FingersSwipe on a nil value");
			}
		}

		obj.enable2FingersSwipe = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "twoFingerPickMethod". It unboxes the slot-3 value to
	/// EasyTouch.TwoFingerPickMethod.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_twoFingerPickMethod(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name twoFingerPickMethod");
			} else {
				LuaDLL.luaL_error(L, "attempt to index twoFingerPickMethod on a nil value");
			}
		}

		obj.twoFingerPickMethod = (EasyTouch.TwoFingerPickMethod)LuaScriptMgr.GetNetObject(L, 3, typeof(EasyTouch.TwoFingerPickMethod));
		return 0;
	}

	/// <summary>
	/// Setter for "touchCameras".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_touchCameras(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name touchCameras");
			} else {
				LuaDLL.luaL_error(L, "attempt to index touchCameras on a nil value");
			}
		}

		// Assigns a whole List<ECamera> reference rather than copying elements into the existing
		// list, so C# code still holding the previous list no longer sees what the component uses.
		obj.touchCameras = (List<ECamera>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<ECamera>));
		return 0;
	}

	/// <summary>
	/// Setter for "autoSelect". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoSelect(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name autoSelect");
			} else {
				LuaDLL.luaL_error(L, "attempt to index autoSelect on a nil value");
			}
		}

		obj.autoSelect = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "pickableLayers3D". GetNetObject is asked for a LayerMask and the result is
	/// unboxed, so a null result throws instead of storing an empty mask.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pickableLayers3D(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name pickableLayers3D");
			} else {
				LuaDLL.luaL_error(L, "attempt to index pickableLayers3D on a nil value");
			}
		}

		obj.pickableLayers3D = (LayerMask)LuaScriptMgr.GetNetObject(L, 3, typeof(LayerMask));
		return 0;
	}

	/// <summary>
	/// Setter for "enable2D". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enable2D(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enable2D");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enable2D on a nil value");
			}
		}

		obj.enable2D = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "pickableLayers2D". The LayerMask is unboxed exactly as in set_pickableLayers3D.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pickableLayers2D(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name pickableLayers2D");
			} else {
				LuaDLL.luaL_error(L, "attempt to index pickableLayers2D on a nil value");
			}
		}

		obj.pickableLayers2D = (LayerMask)LuaScriptMgr.GetNetObject(L, 3, typeof(LayerMask));
		return 0;
	}

	/// <summary>
	/// Setter for "autoUpdatePickedObject". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoUpdatePickedObject(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name autoUpdatePickedObject");
			} else {
				LuaDLL.luaL_error(L, "attempt to index autoUpdatePickedObject on a nil value");
			}
		}

		obj.autoUpdatePickedObject = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "allowUIDetection". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allowUIDetection(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name allowUIDetection");
			} else {
				LuaDLL.luaL_error(L, "attempt to index allowUIDetection on a nil value");
			}
		}

		obj.allowUIDetection = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "enableUIMode". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableUIMode(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enableUIMode");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enableUIMode on a nil value");
			}
		}

		obj.enableUIMode = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "autoUpdatePickedUI". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoUpdatePickedUI(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name autoUpdatePickedUI");
			} else {
				LuaDLL.luaL_error(L, "attempt to index autoUpdatePickedUI on a nil value");
			}
		}

		obj.autoUpdatePickedUI = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "enabledNGuiMode". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enabledNGuiMode(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enabledNGuiMode");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enabledNGuiMode on a nil value");
			}
		}

		obj.enabledNGuiMode = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "nGUILayers". It unboxes a LayerMask from slot 3, with the same null rule as the
	/// other mask setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nGUILayers(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name nGUILayers");
			} else {
				LuaDLL.luaL_error(L, "attempt to index nGUILayers on a nil value");
			}
		}

		obj.nGUILayers = (LayerMask)LuaScriptMgr.GetNetObject(L, 3, typeof(LayerMask));
		return 0;
	}

	/// <summary>
	/// Setter for "nGUICameras".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nGUICameras(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name nGUICameras");
			} else {
				LuaDLL.luaL_error(L, "attempt to index nGUICameras on a nil value");
			}
		}

		// Replaces the whole List<Camera> reference with the one from slot 3, just as
		// set_touchCameras does for its list.
		obj.nGUICameras = (List<Camera>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<Camera>));
		return 0;
	}

	/// <summary>
	/// Setter for "enableSimulation". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableSimulation(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name enableSimulation");
			} else {
				LuaDLL.luaL_error(L, "attempt to index enableSimulation on a nil value");
			}
		}

		obj.enableSimulation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "twistKey". It unboxes a UnityEngine.KeyCode from slot 3, so a null result throws
	/// at the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_twistKey(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name twistKey");
			} else {
				LuaDLL.luaL_error(L, "attempt to index twistKey on a nil value");
			}
		}

		obj.twistKey = (KeyCode)LuaScriptMgr.GetNetObject(L, 3, typeof(KeyCode));
		return 0;
	}

	/// <summary>
	/// Setter for "swipeKey". It unboxes a KeyCode from slot 3 in the same way as twistKey.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_swipeKey(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name swipeKey");
			} else {
				LuaDLL.luaL_error(L, "attempt to index swipeKey on a nil value");
			}
		}

		obj.swipeKey = (KeyCode)LuaScriptMgr.GetNetObject(L, 3, typeof(KeyCode));
		return 0;
	}

	/// <summary>
	/// Setter for "showGuiInspector". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showGuiInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showGuiInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showGuiInspector on a nil value");
			}
		}

		obj.showGuiInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "showSelectInspector". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showSelectInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showSelectInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showSelectInspector on a nil value");
			}
		}

		obj.showSelectInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "showGestureInspector". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showGestureInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showGestureInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showGestureInspector on a nil value");
			}
		}

		obj.showGestureInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "showTwoFingerInspector". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showTwoFingerInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showTwoFingerInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showTwoFingerInspector on a nil value");
			}
		}

		obj.showTwoFingerInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "showSecondFingerInspector". It reads the slot-3 boolean into the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showSecondFingerInspector(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name showSecondFingerInspector");
			} else {
				LuaDLL.luaL_error(L, "attempt to index showSecondFingerInspector on a nil value");
			}
		}

		obj.showSecondFingerInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for "secondFingerTexture". GetUnityObject fetches slot 3 as a Texture and the direct
	/// cast stores it, so a Unity object of another type throws at the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_secondFingerTexture(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EasyTouch obj = (EasyTouch)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name secondFingerTexture");
			} else {
				LuaDLL.luaL_error(L, "attempt to index secondFingerTexture on a nil value");
			}
		}

		obj.secondFingerTexture = (Texture)LuaScriptMgr.GetUnityObject(L, 3, typeof(Texture));
		return 0;
	}

	/// <summary>
	/// Static wrapper pattern used from here on. The argument count is checked first, arguments are
	/// read from slot 1 upward, the EasyTouch static is called, and the return value is 1 if a
	/// result was pushed or 0 otherwise.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFingerOverUIElement(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The double-to-int cast truncates toward zero: 1.9 becomes finger 1 and -0.7 becomes 0.
		// Numbers outside the int range give an unspecified result under an unchecked cast.
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = EasyTouch.IsFingerOverUIElement(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes a single finger index and pushes the GameObject that
	/// EasyTouch.GetCurrentPickedUIElement returns for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentPickedUIElement(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		GameObject o = EasyTouch.GetCurrentPickedUIElement(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as GetCurrentPickedUIElement, but forwards to GetCurrentPickedObject and pushes
	/// its GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentPickedObject(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		GameObject o = EasyTouch.GetCurrentPickedObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes no arguments; a script passing any arguments fails the count check before EasyTouch is
	/// touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTouchCount(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = EasyTouch.GetTouchCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one number, truncated to an int finger index, and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetTouch(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		EasyTouch.ResetTouch(arg0);
		return 0;
	}

	/// <summary>
	/// Takes one boolean in slot 1 and forwards it to EasyTouch.SetEnabled; it returns 0 because it
	/// pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnabled(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetEnabled(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the boolean from EasyTouch.GetEnabled. The paired "enable" field reaches a member
	/// through a component object instead, so the two paths take different inputs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnabled(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = EasyTouch.GetEnabled();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards a boolean to EasyTouch.SetUICompatibily; Lua must call it by this exact registered
	/// spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUICompatibily(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetUICompatibily(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes EasyTouch.GetUIComptability's boolean; the registered name carries the same spelling
	/// as the C# method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIComptability(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = EasyTouch.GetUIComptability();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one boolean to EasyTouch.SetAutoUpdateUI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoUpdateUI(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetAutoUpdateUI(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the boolean returned by EasyTouch.GetAutoUpdateUI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoUpdateUI(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = EasyTouch.GetAutoUpdateUI();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one boolean to EasyTouch.SetNGUICompatibility.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNGUICompatibility(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetNGUICompatibility(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the boolean returned by EasyTouch.GetNGUICompatibility.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNGUICompatibility(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = EasyTouch.GetNGUICompatibility();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one boolean to EasyTouch.SetEnableAutoSelect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableAutoSelect(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetEnableAutoSelect(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the boolean returned by EasyTouch.GetEnableAutoSelect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnableAutoSelect(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = EasyTouch.GetEnableAutoSelect();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one boolean to EasyTouch.SetAutoUpdatePickedObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoUpdatePickedObject(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetAutoUpdatePickedObject(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the boolean returned by EasyTouch.GetAutoUpdatePickedObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoUpdatePickedObject(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = EasyTouch.GetAutoUpdatePickedObject();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads a LayerMask from slot 1 through GetNetObject and unboxes it, so a null result throws
	/// before Set3DPickableLayer runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set3DPickableLayer(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.LayerMask arg0 =  (UnityEngine.LayerMask)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.LayerMask));
		EasyTouch.Set3DPickableLayer(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the 3D pickable mask with PushValue, the same helper the pickableLayers3D field
	/// getter uses.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get3DPickableLayer(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.LayerMask o = EasyTouch.Get3DPickableLayer();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// The only wrapper here that takes two arguments: a Camera from slot 1 and a boolean from slot
	/// 2, passed to EasyTouch.AddCamera in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCamera(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		EasyTouch.AddCamera(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Reads one Camera from slot 1 and passes it to EasyTouch.RemoveCamera.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveCamera(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
		EasyTouch.RemoveCamera(arg0);
		return 0;
	}

	/// <summary>
	/// Truncates the slot-1 number to an int index and pushes the Camera that EasyTouch.GetCamera
	/// returns for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCamera(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Camera o = EasyTouch.GetCamera(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one boolean to EasyTouch.SetEnable2DCollider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnable2DCollider(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetEnable2DCollider(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the boolean returned by EasyTouch.GetEnable2DCollider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnable2DCollider(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = EasyTouch.GetEnable2DCollider();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads and unboxes a LayerMask from slot 1, as Set3DPickableLayer does, then forwards it to
	/// Set2DPickableLayer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set2DPickableLayer(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.LayerMask arg0 =  (UnityEngine.LayerMask)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.LayerMask));
		EasyTouch.Set2DPickableLayer(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the 2D pickable mask with PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get2DPickableLayer(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.LayerMask o = EasyTouch.Get2DPickableLayer();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Reads the EasyTouch.GesturePriority enum from slot 1; unboxing throws if GetNetObject hands
	/// back null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGesturePriority(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		EasyTouch.GesturePriority arg0 = (EasyTouch.GesturePriority)LuaScriptMgr.GetNetObject(L, 1, typeof(EasyTouch.GesturePriority));
		EasyTouch.SetGesturePriority(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the enum returned by EasyTouch.GetGesturePriority.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGesturePriority(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		EasyTouch.GesturePriority o = EasyTouch.GetGesturePriority();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Narrows the slot-1 number to float before it reaches EasyTouch.SetStationaryTolerance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStationaryTolerance(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		EasyTouch.SetStationaryTolerance(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the float returned by EasyTouch.GetStationaryTolerance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStationaryTolerance(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Single o = EasyTouch.GetStationaryTolerance();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Narrows the slot-1 number to float for EasyTouch.SetLongTapTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLongTapTime(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		EasyTouch.SetLongTapTime(arg0);
		return 0;
	}

	/// <summary>
	/// Registered as "GetlongTapTime", matching the C# method's casing, so a script calling
	/// GetLongTapTime finds nothing under that name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetlongTapTime(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Single o = EasyTouch.GetlongTapTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Narrows the slot-1 number to float for EasyTouch.SetDoubleTapTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDoubleTapTime(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		EasyTouch.SetDoubleTapTime(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the float returned by EasyTouch.GetDoubleTapTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDoubleTapTime(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Single o = EasyTouch.GetDoubleTapTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Narrows the slot-1 number to float for EasyTouch.SetSwipeTolerance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSwipeTolerance(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		EasyTouch.SetSwipeTolerance(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the float returned by EasyTouch.GetSwipeTolerance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSwipeTolerance(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Single o = EasyTouch.GetSwipeTolerance();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one boolean to EasyTouch.SetEnable2FingersGesture.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnable2FingersGesture(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetEnable2FingersGesture(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the boolean returned by EasyTouch.GetEnable2FingersGesture.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnable2FingersGesture(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = EasyTouch.GetEnable2FingersGesture();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads and unboxes the EasyTouch.TwoFingerPickMethod enum from slot 1, then forwards it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTwoFingerPickMethod(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		EasyTouch.TwoFingerPickMethod arg0 = (EasyTouch.TwoFingerPickMethod)LuaScriptMgr.GetNetObject(L, 1, typeof(EasyTouch.TwoFingerPickMethod));
		EasyTouch.SetTwoFingerPickMethod(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the enum returned by EasyTouch.GetTwoFingerPickMethod.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTwoFingerPickMethod(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		EasyTouch.TwoFingerPickMethod o = EasyTouch.GetTwoFingerPickMethod();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one boolean to EasyTouch.SetEnablePinch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnablePinch(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetEnablePinch(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the boolean returned by EasyTouch.GetEnablePinch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnablePinch(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = EasyTouch.GetEnablePinch();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Narrows the slot-1 number to float for EasyTouch.SetMinPinchLength.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMinPinchLength(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		EasyTouch.SetMinPinchLength(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the float returned by EasyTouch.GetMinPinchLength.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMinPinchLength(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Single o = EasyTouch.GetMinPinchLength();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one boolean to EasyTouch.SetEnableTwist.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableTwist(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetEnableTwist(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the boolean returned by EasyTouch.GetEnableTwist.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnableTwist(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = EasyTouch.GetEnableTwist();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Narrows the slot-1 number to float for EasyTouch.SetMinTwistAngle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMinTwistAngle(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		EasyTouch.SetMinTwistAngle(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the float returned by EasyTouch.GetMinTwistAngle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMinTwistAngle(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Single o = EasyTouch.GetMinTwistAngle();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Registered as "GetSecondeFingerSimulation", while its setter is "SetSecondFingerSimulation",
	/// so the getter and setter names differ by one letter for scripts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSecondeFingerSimulation(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = EasyTouch.GetSecondeFingerSimulation();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one boolean to EasyTouch.SetSecondFingerSimulation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSecondFingerSimulation(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		EasyTouch.SetSecondFingerSimulation(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the int returned by EasyTouch.GetIgnoreLayer as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIgnoreLayer(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = EasyTouch.GetIgnoreLayer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Truncates the slot-1 number to an int before EasyTouch.SetIgnoreLayer; for example, 8.6 is
	/// passed as 8.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIgnoreLayer(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		EasyTouch.SetIgnoreLayer(arg0);
		return 0;
	}

	/// <summary>
	/// Handler for the "__eq" metamethod. Both operands are converted with "as UnityEngine.Object"
	/// and compared with UnityEngine.Object's == operator, and the boolean result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// "as" yields null for anything that is not a UnityEngine.Object, so two such operands
		// compare equal (null == null is true).
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's == operator also treats a destroyed object as equal to null, so a
		// destroyed component compared with a non-Unity value pushes true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
