/*
 * Exposes the Game.Manager.SmoothFollowManager component to Lua scripts. Register builds one table
 * of callable methods and one of named fields, then hands both to LuaScriptMgr.RegisterLib under
 * the class's full dotted name. Each callback follows the Lua C function convention: it reads its
 * inputs from the stack of state L, forwards them to the C# object or to a static member, and
 * returns how many values it pushed back. Instance callbacks take the component from slot 1, field
 * setters take the new value from slot 3, and method callbacks read their arguments from slot 2
 * onward in order. Lua functions passed as arguments are wrapped in C# delegates that call back
 * into Lua when the component invokes them.
 */
using UnityEngine;
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and one cached Type, with no per-instance state, so a single
/// registration serves every SmoothFollowManager object that Lua can reach.
/// </summary>
public class Game_Manager_SmoothFollowManagerWrap
{
	/// <summary>
	/// Empty constructor: all work happens in static members. Register must run on a Lua state
	/// before any of the names below resolve from scripts.
	/// </summary>
	public Game_Manager_SmoothFollowManagerWrap() {}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call instead of evaluating
	/// typeof each time.
	/// </summary>
	private static Type classType = typeof(Game.Manager.SmoothFollowManager);

	/// <summary>
	/// Call once per Lua state during setup. It pairs each Lua-visible name with its callback and
	/// then registers the library. Field entries whose setter slot is null have only a getter
	/// callback.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Method table: the string on the left is the name scripts call, so renaming it breaks
		// existing Lua code even if the C# method keeps its name. "New" and "__eq" hook
		// construction and the Lua equality metamethod rather than component methods.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("startShake", startShake),
			new LuaMethod("endShake", endShake),
			new LuaMethod("restoreFov", restoreFov),
			new LuaMethod("restoreDis", restoreDis),
			new LuaMethod("focusPos", focusPos),
			new LuaMethod("OpenSmoothCameraCtrl", OpenSmoothCameraCtrl),
			new LuaMethod("SimpleLerpMove", SimpleLerpMove),
			new LuaMethod("LerpMove", LerpMove),
			new LuaMethod("MoveSlow", MoveSlow),
			new LuaMethod("ManualLateUpdate", ManualLateUpdate),
			new LuaMethod("setPosImm", setPosImm),
			new LuaMethod("setHorAngleImm", setHorAngleImm),
			new LuaMethod("setDisImm", setDisImm),
			new LuaMethod("setFOVImm", setFOVImm),
			new LuaMethod("resetDefaultCamera", resetDefaultCamera),
			new LuaMethod("resetCamera", resetCamera),
			new LuaMethod("moveTo", moveTo),
			new LuaMethod("rotationTo", rotationTo),
			new LuaMethod("onComplete", onComplete),
			new LuaMethod("New", _CreateGame_Manager_SmoothFollowManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Field table, getter first and setter second. The seven default_* entries, camFollowObj
		// and hero_followObject have no setter callback. Callbacks for inst, _vShake, _hShake,
		// CameraRefreshTimeDef, camFollowObj and hero_followObject touch static members, so they
		// never look at which object they are read or written through.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("default_distance", get_default_distance, null),
			new LuaField("default_angle", get_default_angle, null),
			new LuaField("default_city_angle", get_default_city_angle, null),
			new LuaField("default_move_angle", get_default_move_angle, null),
			new LuaField("default_fight_angle", get_default_fight_angle, null),
			new LuaField("default_horAngle", get_default_horAngle, null),
			new LuaField("default_fov", get_default_fov, null),
			new LuaField("x_test", get_x_test, set_x_test),
			new LuaField("z_test", get_z_test, set_z_test),
			new LuaField("minCamDistance", get_minCamDistance, set_minCamDistance),
			new LuaField("cinemaMode", get_cinemaMode, set_cinemaMode),
			new LuaField("inst", get_inst, set_inst),
			new LuaField("targetLess", get_targetLess, set_targetLess),
			new LuaField("target", get_target, set_target),
			new LuaField("faceRole", get_faceRole, set_faceRole),
			new LuaField("targetPos", get_targetPos, set_targetPos),
			new LuaField("targetOffset", get_targetOffset, set_targetOffset),
			new LuaField("distance", get_distance, set_distance),
			new LuaField("_angle", get__angle, set__angle),
			new LuaField("_horAngle", get__horAngle, set__horAngle),
			new LuaField("movementAxisDamping", get_movementAxisDamping, set_movementAxisDamping),
			new LuaField("lerpAxisDamping", get_lerpAxisDamping, set_lerpAxisDamping),
			new LuaField("distanceDamping", get_distanceDamping, set_distanceDamping),
			new LuaField("rotateHDamping", get_rotateHDamping, set_rotateHDamping),
			new LuaField("rotateVDamping", get_rotateVDamping, set_rotateVDamping),
			new LuaField("FOV", get_FOV, set_FOV),
			new LuaField("_vShake", get__vShake, set__vShake),
			new LuaField("_hShake", get__hShake, set__hShake),
			new LuaField("currentAngle", get_currentAngle, set_currentAngle),
			new LuaField("cameraTurnTime", get_cameraTurnTime, set_cameraTurnTime),
			new LuaField("scene_move_angle", get_scene_move_angle, set_scene_move_angle),
			new LuaField("scene_default_angle", get_scene_default_angle, set_scene_default_angle),
			new LuaField("scene_move_distance", get_scene_move_distance, set_scene_move_distance),
			new LuaField("scene_default_distance", get_scene_default_distance, set_scene_default_distance),
			new LuaField("scene_distance_change_time", get_scene_distance_change_time, set_scene_distance_change_time),
			new LuaField("move_camera_ctrl", get_move_camera_ctrl, set_move_camera_ctrl),
			new LuaField("onSlowComplete", get_onSlowComplete, set_onSlowComplete),
			new LuaField("face_dist_min", get_face_dist_min, set_face_dist_min),
			new LuaField("face_dist_max", get_face_dist_max, set_face_dist_max),
			new LuaField("face_angle_min", get_face_angle_min, set_face_angle_min),
			new LuaField("face_angle_max", get_face_angle_max, set_face_angle_max),
			new LuaField("face_rotateDamp_min", get_face_rotateDamp_min, set_face_rotateDamp_min),
			new LuaField("face_rotateDamp_max", get_face_rotateDamp_max, set_face_rotateDamp_max),
			new LuaField("CameraRefreshTimeDef", get_CameraRefreshTimeDef, set_CameraRefreshTimeDef),
			new LuaField("angle", get_angle, set_angle),
			new LuaField("horAngle", get_horAngle, set_horAngle),
			new LuaField("camFollowObj", get_camFollowObj, null),
			new LuaField("hero_followObject", get_hero_followObject, null),
		};

		// Registers with UnityEngine.MonoBehaviour given as the parent type. The string name must
		// match the path Lua scripts use to look the class up.
		LuaScriptMgr.RegisterLib(L, "Game.Manager.SmoothFollowManager", typeof(Game.Manager.SmoothFollowManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to the Lua name "New". It always raises a Lua error, so scripts cannot create this
	/// component and must use an existing one, for example the shared one in the static inst field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGame_Manager_SmoothFollowManager(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below is not
		// reached when the error fires.
		LuaDLL.luaL_error(L, "Game.Manager.SmoothFollowManager class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Bound to GetClassType. Pushes the cached System.Type and returns 1, the number of values it
	/// leaves for Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	
	/// <summary>
	/// Pushes the literal 300 without reading any object or stack slot, so Lua always sees 300
	/// here, whatever instance the field is read through and even if slot 1 is nil.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_default_distance(IntPtr L)
	{
		LuaScriptMgr.Push(L, 300f);
        return 1;
	}
	
	/// <summary>
	/// Pushes the literal 90. Like every default_* getter it ignores the stack, so the value cannot
	/// differ per instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_default_angle(IntPtr L)
	{
		LuaScriptMgr.Push(L, 90f);
        return 1;
	}
	
	/// <summary>
	/// Pushes the literal 25 for default_city_angle, with no receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_default_city_angle(IntPtr L)
	{
		LuaScriptMgr.Push(L, 25f);
        return 1;
	}
	
	/// <summary>
	/// Pushes the literal 30 for default_move_angle, with no receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_default_move_angle(IntPtr L)
	{
		LuaScriptMgr.Push(L, 30f);
        return 1;
	}
	
	/// <summary>
	/// Pushes the literal 40 for default_fight_angle, with no receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_default_fight_angle(IntPtr L)
	{
		LuaScriptMgr.Push(L, 40f);
        return 1;
	}
	
	/// <summary>
	/// Pushes 0 for default_horAngle. With no setter registered, Lua cannot change what this getter
	/// returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_default_horAngle(IntPtr L)
	{
		LuaScriptMgr.Push(L, 0f);
        return 1;
	}
	
	/// <summary>
	/// Pushes the literal 35 for default_fov, independent of the FOV field that get_FOV reads from
	/// the live object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_default_fov(IntPtr L)
	{
		LuaScriptMgr.Push(L, 35f);
        return 1;
	}
	
	/// <summary>
	/// Instance getter pattern repeated by every non-static field below. It takes the receiver from
	/// slot 1 and, if no SmoothFollowManager is found there, raises a Lua error whose text depends
	/// on what slot 1 holds. Otherwise it pushes the field and returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_x_test(IntPtr L)
	{
		// GetLuaObject gives the C# object tied to the Lua value in slot 1. The direct cast on the
		// next line raises InvalidCastException for a non-null object of another type, before the
		// null check can run.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		// A null receiver is reported in one of two ways, chosen by its Lua type. A plain table in
		// slot 1 gets "unknown member name", and any other type gets "attempt to index ... on a
		// nil value".
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x_test");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x_test on a nil value");
			}
		}

		// Pushes the float field. Lua receives it as a number, widened to double.
		LuaScriptMgr.Push(L, obj.x_test);
        return 1;
	}
	
	/// <summary>
	/// Same receiver check as x_test, then pushes the z_test float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_z_test(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name z_test");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index z_test on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.z_test);
        return 1;
	}
	
	/// <summary>
	/// Pushes minCamDistance after the usual slot 1 receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minCamDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minCamDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minCamDistance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.minCamDistance);
        return 1;
	}
	
	/// <summary>
	/// Pushes the cinemaMode bool, which Lua sees as a boolean, not as 0 or 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cinemaMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cinemaMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cinemaMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cinemaMode);
        return 1;
	}
	
	/// <summary>
	/// Reads the static inst, so no receiver check is done. Reading it through any object, or
	/// through the class table, yields the same shared value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inst(IntPtr L)
	{
		LuaScriptMgr.Push(L, Game.Manager.SmoothFollowManager.inst);
        return 1;
	}
	
	/// <summary>
	/// Pushes the targetLess bool after checking the receiver in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetLess(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetLess");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetLess on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetLess);
        return 1;
	}
	
	/// <summary>
	/// Pushes the Transform held in target after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target);
        return 1;
	}
	
	/// <summary>
	/// Pushes the faceRole Transform after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_faceRole(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name faceRole");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index faceRole on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.faceRole);
        return 1;
	}
	
	/// <summary>
	/// Vector3 is a struct, so what is pushed is the field's current value. Changing the result in
	/// Lua does not move targetPos: assign it back through the setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetPos);
        return 1;
	}
	
	/// <summary>
	/// Pushes the targetOffset Vector3 by value. As with targetPos, edits on the Lua side need a
	/// write back to take effect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetOffset);
        return 1;
	}
	
	/// <summary>
	/// Pushes the distance float after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index distance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.distance);
        return 1;
	}
	
	/// <summary>
	/// Reads the underscored _angle member. It is a separate C# member from angle, which get_angle
	/// reads, so the two can be fetched independently.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__angle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _angle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _angle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._angle);
        return 1;
	}
	
	/// <summary>
	/// Reads the underscored _horAngle member, which is separate from horAngle and get_horAngle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__horAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _horAngle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _horAngle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._horAngle);
        return 1;
	}
	
	/// <summary>
	/// Pushes movementAxisDamping after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_movementAxisDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name movementAxisDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index movementAxisDamping on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.movementAxisDamping);
        return 1;
	}
	
	/// <summary>
	/// Pushes lerpAxisDamping after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lerpAxisDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lerpAxisDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lerpAxisDamping on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.lerpAxisDamping);
        return 1;
	}
	
	/// <summary>
	/// Pushes distanceDamping after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_distanceDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name distanceDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index distanceDamping on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.distanceDamping);
        return 1;
	}
	
	/// <summary>
	/// Pushes rotateHDamping after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotateHDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotateHDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotateHDamping on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rotateHDamping);
        return 1;
	}
	
	/// <summary>
	/// Pushes rotateVDamping after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotateVDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotateVDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotateVDamping on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rotateVDamping);
        return 1;
	}
	
	/// <summary>
	/// Pushes the per-object FOV float, as opposed to the fixed 35 from default_fov.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FOV(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FOV");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FOV on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FOV);
        return 1;
	}
	
	/// <summary>
	/// Static Vector3, so there is no receiver check. Every object and the class table share one
	/// _vShake value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__vShake(IntPtr L)
	{
		LuaScriptMgr.Push(L, Game.Manager.SmoothFollowManager._vShake);
        return 1;
	}
	
	/// <summary>
	/// Static Vector3 _hShake, shared across all objects and read without a receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__hShake(IntPtr L)
	{
		LuaScriptMgr.Push(L, Game.Manager.SmoothFollowManager._hShake);
        return 1;
	}
	
	/// <summary>
	/// Pushes the currentAngle float after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currentAngle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currentAngle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.currentAngle);
        return 1;
	}
	
	/// <summary>
	/// Pushes the cameraTurnTime float after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraTurnTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cameraTurnTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cameraTurnTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cameraTurnTime);
        return 1;
	}
	
	/// <summary>
	/// Pushes scene_move_angle after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scene_move_angle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_move_angle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_move_angle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scene_move_angle);
        return 1;
	}
	
	/// <summary>
	/// Pushes scene_default_angle after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scene_default_angle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_default_angle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_default_angle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scene_default_angle);
        return 1;
	}
	
	/// <summary>
	/// Pushes scene_move_distance after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scene_move_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_move_distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_move_distance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scene_move_distance);
        return 1;
	}
	
	/// <summary>
	/// Pushes scene_default_distance after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scene_default_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_default_distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_default_distance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scene_default_distance);
        return 1;
	}
	
	/// <summary>
	/// Pushes scene_distance_change_time after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scene_distance_change_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_distance_change_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_distance_change_time on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scene_distance_change_time);
        return 1;
	}
	
	/// <summary>
	/// Pushes the move_camera_ctrl bool after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_move_camera_ctrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name move_camera_ctrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index move_camera_ctrl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.move_camera_ctrl);
        return 1;
	}
	
	/// <summary>
	/// Pushes the VoidDelegate currently held. If it was set from a Lua function, this is the
	/// wrapping lambda built in set_onSlowComplete and not the original Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSlowComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSlowComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSlowComplete on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onSlowComplete);
        return 1;
	}
	
	/// <summary>
	/// Pushes face_dist_min after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_face_dist_min(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_dist_min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_dist_min on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.face_dist_min);
        return 1;
	}
	
	/// <summary>
	/// Pushes face_dist_max after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_face_dist_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_dist_max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_dist_max on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.face_dist_max);
        return 1;
	}
	
	/// <summary>
	/// Pushes face_angle_min after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_face_angle_min(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_angle_min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_angle_min on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.face_angle_min);
        return 1;
	}
	
	/// <summary>
	/// Pushes face_angle_max after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_face_angle_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_angle_max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_angle_max on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.face_angle_max);
        return 1;
	}
	
	/// <summary>
	/// Pushes face_rotateDamp_min after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_face_rotateDamp_min(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_rotateDamp_min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_rotateDamp_min on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.face_rotateDamp_min);
        return 1;
	}
	
	/// <summary>
	/// Pushes face_rotateDamp_max after the receiver check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_face_rotateDamp_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_rotateDamp_max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_rotateDamp_max on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.face_rotateDamp_max);
        return 1;
	}
	
	/// <summary>
	/// Static int, read with no receiver check. Lua gets it as a whole number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CameraRefreshTimeDef(IntPtr L)
	{
		LuaScriptMgr.Push(L, Game.Manager.SmoothFollowManager.CameraRefreshTimeDef);
        return 1;
	}
	
	/// <summary>
	/// Pushes the angle float. It is distinct from _angle and from the fixed default_* angles.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_angle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name angle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index angle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.angle);
        return 1;
	}
	
	/// <summary>
	/// Pushes the horAngle float. It is distinct from _horAngle and default_horAngle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_horAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horAngle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horAngle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.horAngle);
        return 1;
	}
	
	/// <summary>
	/// Static and read-only from Lua: no setter is registered for camFollowObj, and no receiver
	/// check is done.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camFollowObj(IntPtr L)
	{
		LuaScriptMgr.Push(L, Game.Manager.SmoothFollowManager.camFollowObj);
        return 1;
	}
	
	/// <summary>
	/// Static and read-only from Lua: no setter is registered for hero_followObject, and no
	/// receiver check is done.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hero_followObject(IntPtr L)
	{
		LuaScriptMgr.Push(L, Game.Manager.SmoothFollowManager.hero_followObject);
        return 1;
	}
	
	/// <summary>
	/// Instance setter pattern used below. The receiver in slot 1 is checked exactly as in the
	/// getters, the new value comes from slot 3 (slot 2 is not read), and nothing is pushed, so it
	/// returns 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_x_test(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x_test");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x_test on a nil value");
			}
		}

		// GetNumber reads slot 3. Lua numbers are doubles and are narrowed to float here, so 0.1
		// is stored as about 0.100000001.
		obj.x_test = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Same as set_x_test but writes z_test: slot 3 narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_z_test(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name z_test");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index z_test on a nil value");
			}
		}

		obj.z_test = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes minCamDistance from slot 3 as a float. No range is enforced here, so zero or negative
	/// values pass through unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minCamDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minCamDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minCamDistance on a nil value");
			}
		}

		obj.minCamDistance = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes cinemaMode from slot 3 read as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cinemaMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cinemaMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cinemaMode on a nil value");
			}
		}

		obj.cinemaMode = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Static setter with no receiver check. A write through any object or through the class
	/// replaces the one shared inst, using slot 3 fetched as a Unity object of type
	/// SmoothFollowManager.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inst(IntPtr L)
	{
		Game.Manager.SmoothFollowManager.inst = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObject(L, 3, typeof(Game.Manager.SmoothFollowManager));
        return 0;
	}
	
	/// <summary>
	/// Writes targetLess from slot 3 read as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetLess(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetLess");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetLess on a nil value");
			}
		}

		obj.targetLess = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes target from slot 3, which is fetched as a Unity object of type Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}

		obj.target = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
        return 0;
	}
	
	/// <summary>
	/// Writes faceRole from slot 3, which is fetched as a Unity Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_faceRole(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name faceRole");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index faceRole on a nil value");
			}
		}

		obj.faceRole = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
        return 0;
	}
	
	/// <summary>
	/// Replaces targetPos with the Vector3 in slot 3. Because the getter hands out a value,
	/// assigning the whole field here is how Lua changes it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos on a nil value");
			}
		}

		obj.targetPos = LuaScriptMgr.GetVector3(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Replaces targetOffset with the Vector3 read from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetOffset on a nil value");
			}
		}

		obj.targetOffset = LuaScriptMgr.GetVector3(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes distance from slot 3 narrowed to float, with no clamping here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index distance on a nil value");
			}
		}

		obj.distance = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes the underscored _angle, leaving angle to set_angle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__angle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _angle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _angle on a nil value");
			}
		}

		obj._angle = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes the underscored _horAngle, leaving horAngle to set_horAngle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__horAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _horAngle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _horAngle on a nil value");
			}
		}

		obj._horAngle = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes movementAxisDamping from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_movementAxisDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name movementAxisDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index movementAxisDamping on a nil value");
			}
		}

		obj.movementAxisDamping = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes lerpAxisDamping from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lerpAxisDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lerpAxisDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lerpAxisDamping on a nil value");
			}
		}

		obj.lerpAxisDamping = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes distanceDamping from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_distanceDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name distanceDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index distanceDamping on a nil value");
			}
		}

		obj.distanceDamping = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes rotateHDamping from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotateHDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotateHDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotateHDamping on a nil value");
			}
		}

		obj.rotateHDamping = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes rotateVDamping from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotateVDamping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotateVDamping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotateVDamping on a nil value");
			}
		}

		obj.rotateVDamping = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes the per-object FOV. The fixed default_fov value that Lua reads is unaffected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FOV(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FOV");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FOV on a nil value");
			}
		}

		obj.FOV = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Static setter: slot 1 is ignored and slot 3 is read as a Vector3, so _vShake changes for
	/// every object at once.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__vShake(IntPtr L)
	{
		Game.Manager.SmoothFollowManager._vShake = LuaScriptMgr.GetVector3(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Static setter: slot 3 as a Vector3 becomes the shared _hShake for every object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__hShake(IntPtr L)
	{
		Game.Manager.SmoothFollowManager._hShake = LuaScriptMgr.GetVector3(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes currentAngle from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currentAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currentAngle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currentAngle on a nil value");
			}
		}

		obj.currentAngle = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes cameraTurnTime from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cameraTurnTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cameraTurnTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cameraTurnTime on a nil value");
			}
		}

		obj.cameraTurnTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes scene_move_angle from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scene_move_angle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_move_angle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_move_angle on a nil value");
			}
		}

		obj.scene_move_angle = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes scene_default_angle from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scene_default_angle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_default_angle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_default_angle on a nil value");
			}
		}

		obj.scene_default_angle = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes scene_move_distance from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scene_move_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_move_distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_move_distance on a nil value");
			}
		}

		obj.scene_move_distance = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes scene_default_distance from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scene_default_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_default_distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_default_distance on a nil value");
			}
		}

		obj.scene_default_distance = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes scene_distance_change_time from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scene_distance_change_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_distance_change_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_distance_change_time on a nil value");
			}
		}

		obj.scene_distance_change_time = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes move_camera_ctrl from slot 3 read as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_move_camera_ctrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name move_camera_ctrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index move_camera_ctrl on a nil value");
			}
		}

		obj.move_camera_ctrl = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Accepts either a Lua function or a .NET VoidDelegate in slot 3 and stores a delegate in
	/// onSlowComplete.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSlowComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSlowComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSlowComplete on a nil value");
			}
		}

		// Any value that is not a Lua function, such as a delegate already created in C#, is
		// fetched as a .NET VoidDelegate object. Only a real Lua function takes the wrapping
		// branch.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.onSlowComplete = (Game.Manager.SmoothFollowManager.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(Game.Manager.SmoothFollowManager.VoidDelegate));
		}
		else
		{
			// The lambda captures this LuaFunction, so it stays referenced for as long as
			// onSlowComplete holds the delegate. Assigning a new value drops that reference.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.onSlowComplete = () =>
			{
				// Call is made with no arguments, matching the parameterless VoidDelegate. Any
				// results the Lua function returns are not used here.
				func.Call();
			};
		}

        return 0;
	}
	
	/// <summary>
	/// Writes face_dist_min from slot 3 as a float. Its ordering against face_dist_max is not
	/// checked here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_face_dist_min(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_dist_min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_dist_min on a nil value");
			}
		}

		obj.face_dist_min = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes face_dist_max from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_face_dist_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_dist_max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_dist_max on a nil value");
			}
		}

		obj.face_dist_max = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes face_angle_min from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_face_angle_min(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_angle_min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_angle_min on a nil value");
			}
		}

		obj.face_angle_min = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes face_angle_max from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_face_angle_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_angle_max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_angle_max on a nil value");
			}
		}

		obj.face_angle_max = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes face_rotateDamp_min from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_face_rotateDamp_min(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_rotateDamp_min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_rotateDamp_min on a nil value");
			}
		}

		obj.face_rotateDamp_min = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes face_rotateDamp_max from slot 3 as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_face_rotateDamp_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name face_rotateDamp_max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index face_rotateDamp_max on a nil value");
			}
		}

		obj.face_rotateDamp_max = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Static int setter. The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CameraRefreshTimeDef(IntPtr L)
	{
		Game.Manager.SmoothFollowManager.CameraRefreshTimeDef = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes angle from slot 3 as a float, separately from _angle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_angle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name angle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index angle on a nil value");
			}
		}

		obj.angle = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Writes horAngle from slot 3 as a float, separately from _horAngle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_horAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horAngle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horAngle on a nil value");
			}
		}

		obj.horAngle = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
	}
	
	/// <summary>
	/// Needs exactly seven stack values, and the receiver counts: obj:startShake(v, a, b, flag, c,
	/// d) supplies them. Slot 2 is a Vector3, slots 3 and 4 numbers, slot 5 a boolean, and slots 6
	/// and 7 numbers, passed on in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int startShake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		// The receiver is always slot 1, which is why every argument read below starts at slot 2.
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		obj.startShake(arg0, arg1, arg2, arg3, arg4, arg5);
		
        // Nothing is pushed, so the Lua call yields no values.
        return 0;
	}
	
	/// <summary>
	/// Receiver only: the count of 1 means any extra argument fails the check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int endShake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		obj.endShake();
		
        return 0;
	}
	
	/// <summary>
	/// Receiver only. Forwards to restoreFov with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int restoreFov(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		obj.restoreFov();
		
        return 0;
	}
	
	/// <summary>
	/// Receiver only. Forwards to restoreDis with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int restoreDis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		obj.restoreDis();
		
        return 0;
	}
	
	/// <summary>
	/// Two values: the receiver, then a Vector3 from slot 2 passed to focusPos.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int focusPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.focusPos(arg0);
		
        return 0;
	}
	
	/// <summary>
	/// Two values: the receiver, then slot 2 read as a boolean for OpenSmoothCameraCtrl.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenSmoothCameraCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OpenSmoothCameraCtrl(arg0);
		
        return 0;
	}
	
	/// <summary>
	/// Nine values, the receiver included. Slot 2 is truncated to int (1.7 becomes 1), and slots 3
	/// through 9 are narrowed to float and passed on in order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SimpleLerpMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 9);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 9);
		obj.SimpleLerpMove(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		
        return 0;
	}
	
	/// <summary>
	/// Eight values: the receiver, a boolean in slot 2, a Vector3 in slot 3, then five numbers in
	/// slots 4 to 8 narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LerpMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
		obj.LerpMove(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		
        return 0;
	}
	
	/// <summary>
	/// Seven values: the receiver, then six numbers in slots 2 to 7, each narrowed to float in
	/// order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveSlow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		obj.MoveSlow(arg0, arg1, arg2, arg3, arg4, arg5);
		
        return 0;
	}
	
	/// <summary>
	/// Receiver only. It forwards straight to ManualLateUpdate, so when that runs relative to
	/// Unity's own update callbacks depends on when the script calls it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ManualLateUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		obj.ManualLateUpdate();
		
        return 0;
	}
	
	/// <summary>
	/// Receiver only. Forwards to setPosImm with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setPosImm(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		obj.setPosImm();
		
        return 0;
	}
	
	/// <summary>
	/// Two values: the receiver and one number from slot 2, narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setHorAngleImm(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.setHorAngleImm(arg0);
		
        return 0;
	}
	
	/// <summary>
	/// Two values: the receiver and one number from slot 2, narrowed to float for setDisImm.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDisImm(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.setDisImm(arg0);
		
        return 0;
	}
	
	/// <summary>
	/// Two values: the receiver and one number from slot 2, narrowed to float for setFOVImm.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setFOVImm(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.setFOVImm(arg0);
		
        return 0;
	}
	
	/// <summary>
	/// Receiver only. Forwards to resetDefaultCamera with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int resetDefaultCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		obj.resetDefaultCamera();
		
        return 0;
	}
	
	/// <summary>
	/// Four values: the receiver, then three numbers from slots 2 to 4, narrowed to float in order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int resetCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.resetCamera(arg0, arg1, arg2);
		
        return 0;
	}
	
	/// <summary>
	/// Chooses between two C# moveTo overloads purely by how many values are on the stack, so
	/// argument types are not used to pick the overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int moveTo(IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, the receiver included, and that
		// count selects the overload.
		int count = LuaDLL.lua_gettop(L);

		// Four values: the receiver, a Vector3 in slot 2, a number in slot 3, and the callback in
		// slot 4.
		if (count == 4)
		{
			Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			// Starts as null so a value is always assigned by one of the two branches before the
			// call.
			Game.Manager.SmoothFollowManager.CallBack arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

			// Anything other than a Lua function in slot 4, such as a delegate created in C#, is
			// fetched as a .NET CallBack object.
			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (Game.Manager.SmoothFollowManager.CallBack)LuaScriptMgr.GetNetObject(L, 4, typeof(Game.Manager.SmoothFollowManager.CallBack));
			}
			else
			{
				// A Lua function is wrapped in a one-parameter lambda that matches CallBack and
				// forwards its argument to Lua.
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) => 
				{
					// BeginPCall records the stack top. The argument has to be pushed after that
					// and before PCall, and EndPCall gets the same recorded top.
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					// The 1 is the number of arguments pushed since top, here just param0. Pushing
					// more values would need this count changed to match.
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}
			
			obj.moveTo(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 5)
		{
			Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			Game.Manager.SmoothFollowManager.CallBack arg3 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg3 = (Game.Manager.SmoothFollowManager.CallBack)LuaScriptMgr.GetNetObject(L, 5, typeof(Game.Manager.SmoothFollowManager.CallBack));
			}
			else
			{
				// Same wrapping as in the four-value branch, but the function is read from slot 5.
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
				arg3 = (param0) => 
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}
			
			obj.moveTo(arg0, arg1, arg2, arg3);
			return 0;
		}

		// Any other count reaches this error. For example, three values from a call that leaves
		// out the callback.
		LuaDLL.luaL_error(L, "invalid arguments to method: Game.Manager.SmoothFollowManager.moveTo");
		return 0;
	}
	
	/// <summary>
	/// Exactly four values: the receiver, a Vector3 in slot 2, a number in slot 3, and a callback
	/// in slot 4 that is wrapped exactly as in moveTo.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int rotationTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		Game.Manager.SmoothFollowManager.CallBack arg2 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (Game.Manager.SmoothFollowManager.CallBack)LuaScriptMgr.GetNetObject(L, 4, typeof(Game.Manager.SmoothFollowManager.CallBack));
		}
		else
		{
			// A Lua function in slot 4 becomes a one-argument CallBack lambda. Its single param0
			// is pushed between BeginPCall and PCall.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = (param0) => 
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		
		obj.rotationTo(arg0, arg1, arg2);
		
        return 0;
	}
	
	/// <summary>
	/// Receiver only. Forwards straight to the component's onComplete with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Game.Manager.SmoothFollowManager obj = (Game.Manager.SmoothFollowManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Game.Manager.SmoothFollowManager");
		obj.onComplete();
		
        return 0;
	}

	/// <summary>
	/// Bound to __eq, so Lua's == between two of these objects arrives here with both operands on
	/// the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The 'as' conversion turns anything that is not a UnityEngine.Object into null instead of
		// raising an error.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which treats a destroyed object as equal
		// to null. So a destroyed component compares equal to nil or to another destroyed object.
		bool o = obj1 == obj2;
		// Pushes the comparison result as a Lua boolean and returns 1 value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
