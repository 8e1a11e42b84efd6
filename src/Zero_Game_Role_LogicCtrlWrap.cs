/*
 * Exposes Zero.Game.Role.LogicCtrl to Lua scripts. Register builds a table of callable methods and
 * a table of fields, pairs each Lua name with a static wrapper, and hands both to
 * LuaScriptMgr.RegisterLib. Most wrappers take only the Lua state pointer, read their inputs from
 * fixed stack slots and convert them to .NET types. They then call the matching LogicCtrl member
 * and return how many results they pushed back. Where LogicCtrl expects a delegate and a Lua
 * function is passed instead, the function is wrapped in a closure that calls back into Lua
 * whenever LogicCtrl later invokes it.
 */
using System;
using LuaInterface;

public class Zero_Game_Role_LogicCtrlWrap
{
	/// <summary>
	/// Binds the method table and the field table to the Lua state L in a single RegisterLib call;
	/// the wrappers below are only reachable from scripts through these two tables.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each Lua name maps to the wrapper of the same name, except "New", which runs the
		// constructor wrapper, and "GetClassType", which returns the Type itself rather than
		// calling an instance member.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("SetMoveDamageExecEnd", SetMoveDamageExecEnd),
			new LuaMethod("SetBaseMoveSpeed", SetBaseMoveSpeed),
			new LuaMethod("UpdateMoveSpeed", UpdateMoveSpeed),
			new LuaMethod("HitAct", HitAct),
			new LuaMethod("DirectPath", DirectPath),
			new LuaMethod("SeekPath", SeekPath),
			new LuaMethod("GoToPosition", GoToPosition),
			new LuaMethod("RadiusToPosition", RadiusToPosition),
			new LuaMethod("GoToMorePosition", GoToMorePosition),
			new LuaMethod("SetPathDirect", SetPathDirect),
			new LuaMethod("StopMove", StopMove),
			new LuaMethod("SetDesRotation", SetDesRotation),
			new LuaMethod("SetPath", SetPath),
			new LuaMethod("ActMove", ActMove),
			new LuaMethod("HitBack", HitBack),
			new LuaMethod("ShutDownActMove", ShutDownActMove),
			new LuaMethod("SetHitRecover", SetHitRecover),
			new LuaMethod("SetCtrlLock", SetCtrlLock),
			new LuaMethod("ClearCtrlLock", ClearCtrlLock),
			new LuaMethod("ActFree", ActFree),
			new LuaMethod("MoveFree", MoveFree),
			new LuaMethod("Update", Update),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("New", _CreateZero_Game_Role_LogicCtrl),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A field whose setter slot is null can be read from Lua but has no wrapper for
		// assignment. Nine of the eighteen fields are read-only: Speed, BaseSpeed, walking,
		// ActUseSkill, MoveUseSkill, isActable, ActLockTime, isMovable and MoveLockTime.
		LuaField[] fields = new LuaField[]{
			new LuaField("walkingTime", get_walkingTime, set_walkingTime),
			new LuaField("sendWalkToServer", get_sendWalkToServer, set_sendWalkToServer),
			new LuaField("_turnPath", get__turnPath, set__turnPath),
			new LuaField("moveDir", get_moveDir, set_moveDir),
			new LuaField("TurnSpeed", get_TurnSpeed, set_TurnSpeed),
			new LuaField("Ground", get_Ground, set_Ground),
			new LuaField("FlyHeight", get_FlyHeight, set_FlyHeight),
			new LuaField("Speed", get_Speed, null),
			new LuaField("BaseSpeed", get_BaseSpeed, null),
			new LuaField("walking", get_walking, null),
			new LuaField("Fly", get_Fly, set_Fly),
			new LuaField("joyDir", get_joyDir, set_joyDir),
			new LuaField("ActUseSkill", get_ActUseSkill, null),
			new LuaField("MoveUseSkill", get_MoveUseSkill, null),
			new LuaField("isActable", get_isActable, null),
			new LuaField("ActLockTime", get_ActLockTime, null),
			new LuaField("isMovable", get_isMovable, null),
			new LuaField("MoveLockTime", get_MoveLockTime, null),
		};

		// The dotted string is the name scripts use to reach this library, and typeof(object) is
		// given as the base type.
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.LogicCtrl", typeof(Zero.Game.Role.LogicCtrl), regs, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a static entry point that native Lua code calls back
	/// into, which ahead-of-time compiled platforms require; every wrapper in this class carries it
	/// for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Role_LogicCtrl(IntPtr L)
	{
		// lua_gettop gives the number of values the caller left on the stack, which here is the
		// argument count, since the constructor takes no instance slot.
		int count = LuaDLL.lua_gettop(L);

		// Only the two-argument form is accepted: a RoleRender followed by a number. Any other
		// count, including zero, falls through to the error branch.
		if (count == 2)
		{
			// GetNetObject reads slot 1 and checks it against RoleRender before the cast, so the
			// constructor receives that render object.
			Zero.Game.Role.RoleRender arg0 = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.Game.Role.RoleRender));
			// Lua numbers arrive as double and are narrowed to float here, so very precise values
			// lose digits.
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			Zero.Game.Role.LogicCtrl obj = new Zero.Game.Role.LogicCtrl(arg0,arg1);
			// The new instance is pushed as the single result, and the return value 1 tells Lua
			// that one value is on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message, and the caller sees it as a
			// failed call to New.
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Role.LogicCtrl.New");
		}

		return 0;
	}

	/// <summary>
	/// Cached once per class so GetClassType can push the same Type object on every call without
	/// evaluating typeof again.
	/// </summary>
	static Type classType = typeof(Zero.Game.Role.LogicCtrl);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the LogicCtrl Type so Lua code can pass it to APIs that expect a System.Type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_walkingTime(IntPtr L)
	{
		// Every getter in this class follows the same pattern: slot 1 holds the value being
		// indexed, and it is fetched as a plain object before the cast.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		// A null result means slot 1 did not yield an instance, so no field can be read.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// The message depends on what sat in slot 1. For example, indexing a Lua table gives
			// "unknown member name walkingTime", while indexing nil or any other non-table type
			// gives "attempt to index walkingTime on a nil value".
			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name walkingTime");
			else
				return LuaDLL.luaL_error(L, "attempt to index walkingTime on a nil value");
		}

		// Pushes the current value as the getter's only result, and the method returns 1 to match.
		LuaScriptMgr.Push(L, obj.walkingTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sendWalkToServer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name sendWalkToServer");
			else
				return LuaDLL.luaL_error(L, "attempt to index sendWalkToServer on a nil value");
		}

		// sendWalkToServer is pushed as a Lua boolean.
		LuaScriptMgr.Push(L, obj.sendWalkToServer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__turnPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name _turnPath");
			else
				return LuaDLL.luaL_error(L, "attempt to index _turnPath on a nil value");
		}

		// _turnPath is exposed to Lua under its underscore name, exactly as the field is named.
		LuaScriptMgr.Push(L, obj._turnPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveDir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name moveDir");
			else
				return LuaDLL.luaL_error(L, "attempt to index moveDir on a nil value");
		}

		// moveDir is pushed through the Vector3 overload of Push.
		LuaScriptMgr.Push(L, obj.moveDir);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TurnSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name TurnSpeed");
			else
				return LuaDLL.luaL_error(L, "attempt to index TurnSpeed on a nil value");
		}

		// TurnSpeed is read-write from Lua; its setter is set_TurnSpeed.
		LuaScriptMgr.Push(L, obj.TurnSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ground(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Ground");
			else
				return LuaDLL.luaL_error(L, "attempt to index Ground on a nil value");
		}

		// Ground is read-write; its setter stores a converted boolean from slot 3.
		LuaScriptMgr.Push(L, obj.Ground);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FlyHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name FlyHeight");
			else
				return LuaDLL.luaL_error(L, "attempt to index FlyHeight on a nil value");
		}

		// FlyHeight is pushed as a number, and the paired setter narrows the incoming value to
		// float.
		LuaScriptMgr.Push(L, obj.FlyHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Speed");
			else
				return LuaDLL.luaL_error(L, "attempt to index Speed on a nil value");
		}

		// Speed has no registered setter, so this getter is its only Lua-side access. Scripts
		// change it only through SetBaseMoveSpeed or UpdateMoveSpeed, if those methods affect it.
		LuaScriptMgr.Push(L, obj.Speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BaseSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name BaseSpeed");
			else
				return LuaDLL.luaL_error(L, "attempt to index BaseSpeed on a nil value");
		}

		// BaseSpeed is read-only from Lua, like Speed.
		LuaScriptMgr.Push(L, obj.BaseSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_walking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name walking");
			else
				return LuaDLL.luaL_error(L, "attempt to index walking on a nil value");
		}

		// walking is read-only. Scripts observe it here but cannot assign it.
		LuaScriptMgr.Push(L, obj.walking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Fly(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Fly");
			else
				return LuaDLL.luaL_error(L, "attempt to index Fly on a nil value");
		}

		// Fly is read-write; set_Fly stores the converted boolean.
		LuaScriptMgr.Push(L, obj.Fly);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_joyDir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name joyDir");
			else
				return LuaDLL.luaL_error(L, "attempt to index joyDir on a nil value");
		}

		// joyDir is pushed as a Vector3, and set_joyDir writes one back.
		LuaScriptMgr.Push(L, obj.joyDir);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActUseSkill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name ActUseSkill");
			else
				return LuaDLL.luaL_error(L, "attempt to index ActUseSkill on a nil value");
		}

		// ActUseSkill is read-only from Lua.
		LuaScriptMgr.Push(L, obj.ActUseSkill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveUseSkill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name MoveUseSkill");
			else
				return LuaDLL.luaL_error(L, "attempt to index MoveUseSkill on a nil value");
		}

		// MoveUseSkill is read-only from Lua.
		LuaScriptMgr.Push(L, obj.MoveUseSkill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isActable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name isActable");
			else
				return LuaDLL.luaL_error(L, "attempt to index isActable on a nil value");
		}

		// isActable is read-only. Scripts can query it but not set it directly.
		LuaScriptMgr.Push(L, obj.isActable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActLockTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name ActLockTime");
			else
				return LuaDLL.luaL_error(L, "attempt to index ActLockTime on a nil value");
		}

		// ActLockTime is read-only from Lua.
		LuaScriptMgr.Push(L, obj.ActLockTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isMovable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name isMovable");
			else
				return LuaDLL.luaL_error(L, "attempt to index isMovable on a nil value");
		}

		// isMovable is read-only. Scripts can query it but not set it directly.
		LuaScriptMgr.Push(L, obj.isMovable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveLockTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name MoveLockTime");
			else
				return LuaDLL.luaL_error(L, "attempt to index MoveLockTime on a nil value");
		}

		// MoveLockTime is read-only from Lua; it is the last getter in this class.
		LuaScriptMgr.Push(L, obj.MoveLockTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_walkingTime(IntPtr L)
	{
		// Setters share the getters' lookup and error messages. They read the new value from slot
		// 3 because, in an index assignment, slot 2 holds the member name between the object and
		// the value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name walkingTime");
			else
				return LuaDLL.luaL_error(L, "attempt to index walkingTime on a nil value");
		}

		// The Lua double in slot 3 is narrowed to float before it is stored. Nothing is pushed
		// back, so the setter returns 0.
		obj.walkingTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sendWalkToServer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name sendWalkToServer");
			else
				return LuaDLL.luaL_error(L, "attempt to index sendWalkToServer on a nil value");
		}

		// GetBoolean converts slot 3 to a bool before it is stored in sendWalkToServer.
		obj.sendWalkToServer = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__turnPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name _turnPath");
			else
				return LuaDLL.luaL_error(L, "attempt to index _turnPath on a nil value");
		}

		// _turnPath receives the boolean from slot 3.
		obj._turnPath = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveDir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name moveDir");
			else
				return LuaDLL.luaL_error(L, "attempt to index moveDir on a nil value");
		}

		// Vector3 is a struct, so the field receives its own copy of the vector read from slot 3.
		obj.moveDir = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TurnSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name TurnSpeed");
			else
				return LuaDLL.luaL_error(L, "attempt to index TurnSpeed on a nil value");
		}

		// TurnSpeed is narrowed from double to float, as walkingTime is.
		obj.TurnSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Ground(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Ground");
			else
				return LuaDLL.luaL_error(L, "attempt to index Ground on a nil value");
		}

		// Ground takes the slot 3 value converted to bool.
		obj.Ground = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FlyHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name FlyHeight");
			else
				return LuaDLL.luaL_error(L, "attempt to index FlyHeight on a nil value");
		}

		// FlyHeight is narrowed to float before assignment.
		obj.FlyHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Fly(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Fly");
			else
				return LuaDLL.luaL_error(L, "attempt to index Fly on a nil value");
		}

		// Fly takes the slot 3 value converted to bool.
		obj.Fly = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_joyDir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name joyDir");
			else
				return LuaDLL.luaL_error(L, "attempt to index joyDir on a nil value");
		}

		// joyDir receives a Vector3 copy from slot 3.
		obj.joyDir = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMoveDamageExecEnd(IntPtr L)
	{
		// The count includes the instance, so a Lua call supplies exactly one argument after self,
		// for example ctrl:SetMoveDamageExecEnd(fn); any other count is rejected before slot 1 is
		// read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf reads the instance from slot 1, and the type name string is used when
		// that slot is not a LogicCtrl.
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		System.Action arg0 = null;

		// A value that is not a Lua function is fetched as an existing .NET Action, so a delegate
		// already passed through Lua can be handed back unchanged.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Action)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action));
		}
		else
		{
			// A Lua function is captured in a closure that calls it with no arguments. The closure
			// keeps the LuaFunction reachable for as long as LogicCtrl holds the Action.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>
			{
				func.Call();
			};
		}

		obj.SetMoveDamageExecEnd(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBaseMoveSpeed(IntPtr L)
	{
		// Two slots: the instance and one number, which is narrowed to float before the call.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetBaseMoveSpeed(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMoveSpeed(IntPtr L)
	{
		// Three slots: the instance, a number narrowed to float, and a boolean, passed in that
		// order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.UpdateMoveSpeed(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HitAct(IntPtr L)
	{
		// Four slots: the instance, then a boolean, a number and another boolean, which map in
		// order to HitAct's three parameters.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		obj.HitAct(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DirectPath(IntPtr L)
	{
		// Three slots: the instance, a Vector3 in slot 2, and an end callback in slot 3 that may
		// be a Lua function or an EndWayCallBack delegate.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		Zero.Game.Role.LogicCtrl.EndWayCallBack arg1 = null;

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Zero.Game.Role.LogicCtrl.EndWayCallBack)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Game.Role.LogicCtrl.EndWayCallBack));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// BeginPCall records the stack top, PushVarObject pushes the callback's single
			// parameter, PCall runs the function with one argument, and EndPCall restores the
			// stack to the recorded top. The closure captures L from this call, so the callback
			// runs on that state whenever LogicCtrl fires it.
			arg1 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.DirectPath(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SeekPath(IntPtr L)
	{
		// Slots 3 and 4 are converted independently, so one can be a Lua function while the other
		// is an existing delegate or nil.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		Zero.Game.Role.LogicCtrl.EndWayCallBack arg1 = null;

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Zero.Game.Role.LogicCtrl.EndWayCallBack)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Game.Role.LogicCtrl.EndWayCallBack));
		}
		else
		{
			// Each else block declares its own func, so the end callback and the start callback
			// capture different LuaFunction objects.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

		Zero.Game.Role.LogicCtrl.StartPathCallBack arg2 = null;

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			 arg2 = (Zero.Game.Role.LogicCtrl.StartPathCallBack)LuaScriptMgr.GetNetObject(L, 4, typeof(Zero.Game.Role.LogicCtrl.StartPathCallBack));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = (param0) =>
			{
				int top = func.BeginPCall();
				// StartPathCallBack's parameter is pushed with PushArray, so the Lua handler
				// receives an array, unlike the end callback, which receives a single value.
				LuaScriptMgr.PushArray(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.SeekPath(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GoToPosition(IntPtr L)
	{
		// Six slots in order: the instance, the target Vector3, the end callback, a value of any
		// type, a number, and the start callback.
		LuaScriptMgr.CheckArgsCount(L, 6);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		Zero.Game.Role.LogicCtrl.EndWayCallBack arg1 = null;

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Zero.Game.Role.LogicCtrl.EndWayCallBack)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Game.Role.LogicCtrl.EndWayCallBack));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// GetVarObject accepts any Lua value in slot 4 and passes it as object, without a type
		// check at this layer.
		object arg2 = LuaScriptMgr.GetVarObject(L, 4);
		// Slot 5 is narrowed to float and becomes GoToPosition's fourth parameter.
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaTypes funcType6 = LuaDLL.lua_type(L, 6);

		Zero.Game.Role.LogicCtrl.StartPathCallBack arg4 = null;

		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			 arg4 = (Zero.Game.Role.LogicCtrl.StartPathCallBack)LuaScriptMgr.GetNetObject(L, 6, typeof(Zero.Game.Role.LogicCtrl.StartPathCallBack));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg4 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushArray(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.GoToPosition(arg0,arg1,arg2,arg3,arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RadiusToPosition(IntPtr L)
	{
		// The argument order differs from GoToPosition. The number comes right after the Vector3
		// in slot 3, the end callback moves to slot 4, the untyped value to slot 5, and the start
		// callback stays at slot 6.
		LuaScriptMgr.CheckArgsCount(L, 6);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

		Zero.Game.Role.LogicCtrl.EndWayCallBack arg2 = null;

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			 arg2 = (Zero.Game.Role.LogicCtrl.EndWayCallBack)LuaScriptMgr.GetNetObject(L, 4, typeof(Zero.Game.Role.LogicCtrl.EndWayCallBack));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Slot 5 is taken as an untyped object, just as slot 4 is in GoToPosition.
		object arg3 = LuaScriptMgr.GetVarObject(L, 5);
		LuaTypes funcType6 = LuaDLL.lua_type(L, 6);

		Zero.Game.Role.LogicCtrl.StartPathCallBack arg4 = null;

		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			 arg4 = (Zero.Game.Role.LogicCtrl.StartPathCallBack)LuaScriptMgr.GetNetObject(L, 6, typeof(Zero.Game.Role.LogicCtrl.StartPathCallBack));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg4 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushArray(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.RadiusToPosition(arg0,arg1,arg2,arg3,arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GoToMorePosition(IntPtr L)
	{
		// Only self and one table. The table is not unpacked here, and GoToMorePosition receives
		// it as a LuaTable reference.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		LuaInterface.LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 2);
		obj.GoToMorePosition(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPathDirect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		// GetArrayObject converts slot 2 into a Vector3 array that becomes the path points passed
		// to SetPathDirect.
		UnityEngine.Vector3[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.Vector3>(L, 2);
		// Casting the double to int truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

		Zero.Game.Role.LogicCtrl.EndWayCallBack arg2 = null;

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			 arg2 = (Zero.Game.Role.LogicCtrl.EndWayCallBack)LuaScriptMgr.GetNetObject(L, 4, typeof(Zero.Game.Role.LogicCtrl.EndWayCallBack));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.SetPathDirect(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMove(IntPtr L)
	{
		// Two slots: the instance and one boolean, which is StopMove's only parameter.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.StopMove(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDesRotation(IntPtr L)
	{
		// Five slots: the instance, a Vector3, a boolean, a number narrowed to float, and a second
		// boolean, passed in that order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		obj.SetDesRotation(arg0,arg1,arg2,arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		// SetPath takes the same first two arguments as SetPathDirect but has no end callback, so
		// it checks three slots instead of four.
		UnityEngine.Vector3[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.Vector3>(L, 2);
		// The index is truncated to int in the same way as in SetPathDirect.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetPath(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActMove(IntPtr L)
	{
		// Six slots: the instance, a Vector3, three numbers each narrowed to float, and a boolean.
		LuaScriptMgr.CheckArgsCount(L, 6);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		bool arg4 = LuaScriptMgr.GetBoolean(L, 6);
		UnityEngine.Vector3 o = obj.ActMove(arg0,arg1,arg2,arg3,arg4);
		// ActMove's Vector3 result is pushed back, and the wrapper returns 1 so Lua receives it as
		// the call's value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HitBack(IntPtr L)
	{
		// Five slots: the instance, a Vector3 and three floats. Like ActMove, it returns a Vector3
		// to Lua.
		LuaScriptMgr.CheckArgsCount(L, 5);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		UnityEngine.Vector3 o = obj.HitBack(arg0,arg1,arg2,arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShutDownActMove(IntPtr L)
	{
		// Takes only the instance, so a Lua call passes no extra arguments:
		// ctrl:ShutDownActMove().
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		obj.ShutDownActMove();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHitRecover(IntPtr L)
	{
		// Five slots: a float, an untyped value from slot 3, then two booleans, all after the
		// instance.
		LuaScriptMgr.CheckArgsCount(L, 5);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		obj.SetHitRecover(arg0,arg1,arg2,arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCtrlLock(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		// Slot 2 is passed as an untyped object. It is read the same way in ClearCtrlLock, so a
		// script can pair the two calls on one value.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.SetCtrlLock(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCtrlLock(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// ClearCtrlLock's bool result is pushed as a Lua boolean and returned as the call's single
		// value.
		bool o = obj.ClearCtrlLock(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActFree(IntPtr L)
	{
		// Takes only the instance, and nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		obj.ActFree();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveFree(IntPtr L)
	{
		// Takes only the instance; this is the movement counterpart of ActFree.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		obj.MoveFree();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		// Two slots: the instance and a number narrowed to float that is passed to Update. Lua
		// must supply it on each call.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		// Takes only the instance and returns nothing. The Lua-side reference remains on the Lua
		// side after the call.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.LogicCtrl obj = (Zero.Game.Role.LogicCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.LogicCtrl");
		obj.Dispose();
		return 0;
	}
}
