/*
 * Exposes the Player component to Lua scripts through LuaInterface. Register gives the library one
 * table of callable methods and one table of properties, and each entry is bound to a static
 * callback. A callback reads its arguments from the Lua stack, forwards them to the Player
 * instance and pushes any result back. Property callbacks share one pattern: slot 1 holds the
 * receiver, a null receiver raises a Lua error, and setters take the new value from slot 3. Method
 * callbacks first enforce an exact argument count, self included. Delegate-typed members accept
 * either a Lua function, which is wrapped in a C# closure, or an existing .NET delegate.
 */
using System;
using LuaInterface;

public class XG_Game_Role_Player_PlayerWrap
{
	public XG_Game_Role_Player_PlayerWrap()
	{
	}

	/// <summary>
	/// The Type is resolved once, when the class is initialised, and every GetClassType call pushes
	/// this same value.
	/// </summary>
	private static Type classType = typeof(MELRAVO.Game.Role.Player.Player);

	/// <summary>
	/// This must run against a live Lua state before any script touches the Player table.
	/// MonoBehaviour is passed as the base type, which links the Player table to whatever the
	/// library has registered for MonoBehaviour.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua sees with its callback. "New" maps to a callback that only
		// raises an error. "__eq" installs Lua_Eq as the equality metamethod, so == in Lua
		// compares the underlying objects rather than the Lua-side wrappers.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ManualUpdate", ManualUpdate),
			new LuaMethod("SetAccountAndRoleID", SetAccountAndRoleID),
			new LuaMethod("AddUpdateScaleLayer", AddUpdateScaleLayer),
			new LuaMethod("UpdateScale", UpdateScale),
			new LuaMethod("Birth", Birth),
			new LuaMethod("StartFuseCD", StartFuseCD),
			new LuaMethod("IsEnableFuse", IsEnableFuse),
			new LuaMethod("Move", Move),
			new LuaMethod("SetSpeedCoef", SetSpeedCoef),
			new LuaMethod("Brake", Brake),
			new LuaMethod("IsBraking", IsBraking),
			new LuaMethod("Stop", Stop),
			new LuaMethod("IsStoped", IsStoped),
			new LuaMethod("SplitMove", SplitMove),
			new LuaMethod("CollideMove", CollideMove),
			new LuaMethod("EatGrassMove", EatGrassMove),
			new LuaMethod("SetDir", SetDir),
			new LuaMethod("New", _CreateXG_Game_Role_Player_Player),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field names a getter and a setter, and a null in either slot removes that direction
		// of access. center, radius, scale, fuseCDStartTime, curSpeed, speedCoef and moveDir have
		// no setter, so they are read-only from Lua. rotMoveRatio has no getter, so it is
		// write-only.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("accountID", get_accountID, set_accountID),
			new LuaField("roleID", get_roleID, set_roleID),
			new LuaField("fuseCD", get_fuseCD, set_fuseCD),
			new LuaField("collisionLayer", get_collisionLayer, set_collisionLayer),
			new LuaField("dirLayer", get_dirLayer, set_dirLayer),
			new LuaField("dirScaleLayer", get_dirScaleLayer, set_dirScaleLayer),
			new LuaField("arrowLayer", get_arrowLayer, set_arrowLayer),
			new LuaField("modelLayer", get_modelLayer, set_modelLayer),
			new LuaField("otherLayer", get_otherLayer, set_otherLayer),
			new LuaField("otherScaleLayer", get_otherScaleLayer, set_otherScaleLayer),
			new LuaField("updateScaleLayers", get_updateScaleLayers, set_updateScaleLayers),
			new LuaField("rb", get_rb, set_rb),
			new LuaField("capCol", get_capCol, set_capCol),
			new LuaField("motionCom", get_motionCom, set_motionCom),
			new LuaField("followMove", get_followMove, set_followMove),
			new LuaField("onScaleChanged", get_onScaleChanged, set_onScaleChanged),
			new LuaField("onSplitMoveCompleted", get_onSplitMoveCompleted, set_onSplitMoveCompleted),
			new LuaField("onEatGrassCompleted", get_onEatGrassCompleted, set_onEatGrassCompleted),
			new LuaField("center", get_center, null),
			new LuaField("radius", get_radius, null),
			new LuaField("scale", get_scale, null),
			new LuaField("fuseCDStartTime", get_fuseCDStartTime, null),
			new LuaField("baseSpeed", get_baseSpeed, set_baseSpeed),
			new LuaField("curSpeed", get_curSpeed, null),
			new LuaField("speedCoef", get_speedCoef, null),
			new LuaField("moveDir", get_moveDir, null),
			new LuaField("rotMoveRatio", null, set_rotMoveRatio),
		};

		// Both tables are complete at this point. The string passed here is the name Lua code uses
		// to reach the type.
		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Role.Player.Player", typeof(MELRAVO.Game.Role.Player.Player), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// The attribute marks the static callback as callable from native Lua code, which
	/// ahead-of-time compiled Unity builds such as IL2CPP need in order to hand out a function
	/// pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateXG_Game_Role_Player_Player(IntPtr L)
	{
		// luaL_error raises a Lua error and does not come back in the normal way; the return
		// exists only to satisfy the C# signature. Lua code therefore cannot create a Player and
		// has to receive an existing instance.
		return LuaDLL.luaL_error(L, "MELRAVO.Game.Role.Player.Player class does not have a constructor function");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// The method leaves exactly one value on the stack, the cached Type, and reports that
		// count to Lua.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every property callback below has this shape. Slot 1 is fetched without a type check and
	/// cast to Player, so a non-null object of some other type makes the cast throw
	/// InvalidCastException before the null check runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_accountID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			// The Lua type of slot 1 chooses the message: a table reports an unknown member, and
			// any other type reports an attempt to index a nil value. Both paths raise an error,
			// and neither pushes a result.
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name accountID");
			else
				return LuaDLL.luaL_error(L, "attempt to index accountID on a nil value");
		}

		// accountID is pushed as a Lua number. Returning 1 tells Lua that one value was left on
		// the stack.
		LuaScriptMgr.Push(L, obj.accountID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roleID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name roleID");
			else
				return LuaDLL.luaL_error(L, "attempt to index roleID on a nil value");
		}

		// roleID is pushed as a number in the same way as accountID. The setter truncates incoming
		// values to int.
		LuaScriptMgr.Push(L, obj.roleID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fuseCD(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name fuseCD");
			else
				return LuaDLL.luaL_error(L, "attempt to index fuseCD on a nil value");
		}

		// fuseCD is pushed as a number. The setter narrows incoming values to float.
		LuaScriptMgr.Push(L, obj.fuseCD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_collisionLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name collisionLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index collisionLayer on a nil value");
		}

		// collisionLayer holds a Transform, as the setter's cast shows, so Lua receives an object
		// reference rather than a number.
		LuaScriptMgr.Push(L, obj.collisionLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dirLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name dirLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index dirLayer on a nil value");
		}

		// dirLayer is another Transform slot, and it uses the same null check and push as
		// collisionLayer.
		LuaScriptMgr.Push(L, obj.dirLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dirScaleLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name dirScaleLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index dirScaleLayer on a nil value");
		}

		// dirScaleLayer is a Transform field, and it comes back to Lua as an object reference.
		LuaScriptMgr.Push(L, obj.dirScaleLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_arrowLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name arrowLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index arrowLayer on a nil value");
		}

		// arrowLayer is read the same way as the other Transform fields.
		LuaScriptMgr.Push(L, obj.arrowLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_modelLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name modelLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index modelLayer on a nil value");
		}

		// modelLayer is a Transform field, and it comes back as an object reference.
		LuaScriptMgr.Push(L, obj.modelLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_otherLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name otherLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index otherLayer on a nil value");
		}

		// otherLayer is a Transform field, and it is pushed unchanged.
		LuaScriptMgr.Push(L, obj.otherLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_otherScaleLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name otherScaleLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index otherScaleLayer on a nil value");
		}

		// otherScaleLayer is the last of the single-Transform fields.
		LuaScriptMgr.Push(L, obj.otherScaleLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_updateScaleLayers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name updateScaleLayers");
			else
				return LuaDLL.luaL_error(L, "attempt to index updateScaleLayers on a nil value");
		}

		// Unlike the other getters, this one goes through PushObject, which pushes the
		// List<Transform> as a general .NET object. AddUpdateScaleLayer is a separate method route
		// that takes one Transform at a time.
		LuaScriptMgr.PushObject(L, obj.updateScaleLayers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rb(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name rb");
			else
				return LuaDLL.luaL_error(L, "attempt to index rb on a nil value");
		}

		// rb holds a Rigidbody, according to the setter.
		LuaScriptMgr.Push(L, obj.rb);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_capCol(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name capCol");
			else
				return LuaDLL.luaL_error(L, "attempt to index capCol on a nil value");
		}

		// capCol holds a CapsuleCollider, according to the setter.
		LuaScriptMgr.Push(L, obj.capCol);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_motionCom(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name motionCom");
			else
				return LuaDLL.luaL_error(L, "attempt to index motionCom on a nil value");
		}

		// motionCom holds a PlayerMotion component, according to the setter.
		LuaScriptMgr.Push(L, obj.motionCom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_followMove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name followMove");
			else
				return LuaDLL.luaL_error(L, "attempt to index followMove on a nil value");
		}

		// followMove holds a FollowMove component, according to the setter.
		LuaScriptMgr.Push(L, obj.followMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onScaleChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name onScaleChanged");
			else
				return LuaDLL.luaL_error(L, "attempt to index onScaleChanged on a nil value");
		}

		// Lua receives the delegate that is currently stored. After a Lua assignment, that
		// delegate is the C# closure built by the setter and not the original Lua function.
		LuaScriptMgr.Push(L, obj.onScaleChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onSplitMoveCompleted(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name onSplitMoveCompleted");
			else
				return LuaDLL.luaL_error(L, "attempt to index onSplitMoveCompleted on a nil value");
		}

		// This getter pushes the stored completion delegate, which may be a closure made from a
		// Lua function.
		LuaScriptMgr.Push(L, obj.onSplitMoveCompleted);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onEatGrassCompleted(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name onEatGrassCompleted");
			else
				return LuaDLL.luaL_error(L, "attempt to index onEatGrassCompleted on a nil value");
		}

		// This getter pushes the stored handler, which may be a closure the setter wrapped around
		// a Lua function.
		LuaScriptMgr.Push(L, obj.onEatGrassCompleted);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name center");
			else
				return LuaDLL.luaL_error(L, "attempt to index center on a nil value");
		}

		// center is read-only, because its field entry has no setter.
		LuaScriptMgr.Push(L, obj.center);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name radius");
			else
				return LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
		}

		// radius is read-only, because its field entry has no setter.
		LuaScriptMgr.Push(L, obj.radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name scale");
			else
				return LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
		}

		// scale is read-only from Lua. The UpdateScale method is exposed separately and takes a
		// float.
		LuaScriptMgr.Push(L, obj.scale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fuseCDStartTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name fuseCDStartTime");
			else
				return LuaDLL.luaL_error(L, "attempt to index fuseCDStartTime on a nil value");
		}

		// fuseCDStartTime is read-only. StartFuseCD is the exposed method that shares the fuse
		// prefix.
		LuaScriptMgr.Push(L, obj.fuseCDStartTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_baseSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name baseSpeed");
			else
				return LuaDLL.luaL_error(L, "attempt to index baseSpeed on a nil value");
		}

		// baseSpeed is one of the few numeric fields with both a getter and a setter.
		LuaScriptMgr.Push(L, obj.baseSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name curSpeed");
			else
				return LuaDLL.luaL_error(L, "attempt to index curSpeed on a nil value");
		}

		// curSpeed is read-only from Lua.
		LuaScriptMgr.Push(L, obj.curSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_speedCoef(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name speedCoef");
			else
				return LuaDLL.luaL_error(L, "attempt to index speedCoef on a nil value");
		}

		// The field entry for speedCoef has no setter, and SetSpeedCoef is exposed as a method
		// instead.
		LuaScriptMgr.Push(L, obj.speedCoef);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_moveDir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name moveDir");
			else
				return LuaDLL.luaL_error(L, "attempt to index moveDir on a nil value");
		}

		// moveDir is read-only. SetDir is the exposed method that takes a Vector3.
		LuaScriptMgr.Push(L, obj.moveDir);
		return 1;
	}

	/// <summary>
	/// Every setter below repeats the getters' receiver check and then reads the new value from
	/// slot 3; slot 2 is never read. Returning 0 tells Lua that nothing was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_accountID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name accountID");
			else
				return LuaDLL.luaL_error(L, "attempt to index accountID on a nil value");
		}

		// Lua numbers arrive as double, and the int cast truncates toward zero, so 7.9 is stored
		// as 7 and -7.9 as -7.
		obj.accountID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_roleID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name roleID");
			else
				return LuaDLL.luaL_error(L, "attempt to index roleID on a nil value");
		}

		// The same truncation applies here. SetAccountAndRoleID sets both ids in one call.
		obj.roleID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fuseCD(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name fuseCD");
			else
				return LuaDLL.luaL_error(L, "attempt to index fuseCD on a nil value");
		}

		// The double is narrowed to float, so a value such as 0.1 is stored as the nearest float.
		obj.fuseCD = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_collisionLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name collisionLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index collisionLayer on a nil value");
		}

		// GetUnityObject converts slot 3 to the requested Transform type, and the cast gives the
		// result the field's static type.
		obj.collisionLayer = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dirLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name dirLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index dirLayer on a nil value");
		}

		// This setter follows the same Transform conversion as collisionLayer.
		obj.dirLayer = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dirScaleLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name dirScaleLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index dirScaleLayer on a nil value");
		}

		// The value in slot 3 becomes the new dirScaleLayer Transform.
		obj.dirScaleLayer = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_arrowLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name arrowLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index arrowLayer on a nil value");
		}

		// The value in slot 3 becomes the new arrowLayer Transform.
		obj.arrowLayer = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_modelLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name modelLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index modelLayer on a nil value");
		}

		// The value in slot 3 becomes the new modelLayer Transform.
		obj.modelLayer = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_otherLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name otherLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index otherLayer on a nil value");
		}

		// The value in slot 3 becomes the new otherLayer Transform.
		obj.otherLayer = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_otherScaleLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name otherScaleLayer");
			else
				return LuaDLL.luaL_error(L, "attempt to index otherScaleLayer on a nil value");
		}

		// The value in slot 3 becomes the new otherScaleLayer Transform.
		obj.otherScaleLayer = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_updateScaleLayers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name updateScaleLayers");
			else
				return LuaDLL.luaL_error(L, "attempt to index updateScaleLayers on a nil value");
		}

		// This setter uses GetNetObject rather than GetUnityObject, because List<Transform> is a
		// plain .NET type and not a Unity object. The assignment replaces the whole list reference
		// on the Player.
		obj.updateScaleLayers = (System.Collections.Generic.List<UnityEngine.Transform>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Transform>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rb(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name rb");
			else
				return LuaDLL.luaL_error(L, "attempt to index rb on a nil value");
		}

		// Slot 3 is converted to a Rigidbody.
		obj.rb = (UnityEngine.Rigidbody)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Rigidbody));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_capCol(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name capCol");
			else
				return LuaDLL.luaL_error(L, "attempt to index capCol on a nil value");
		}

		// Slot 3 is converted to a CapsuleCollider.
		obj.capCol = (UnityEngine.CapsuleCollider)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.CapsuleCollider));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_motionCom(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name motionCom");
			else
				return LuaDLL.luaL_error(L, "attempt to index motionCom on a nil value");
		}

		// Slot 3 is converted to a PlayerMotion component.
		obj.motionCom = (MELRAVO.Game.Role.Player.PlayerMotion)LuaScriptMgr.GetUnityObject(L, 3, typeof(MELRAVO.Game.Role.Player.PlayerMotion));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_followMove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name followMove");
			else
				return LuaDLL.luaL_error(L, "attempt to index followMove on a nil value");
		}

		// Slot 3 is converted to a FollowMove component.
		obj.followMove = (MELRAVO.Game.Role.FollowMove)LuaScriptMgr.GetUnityObject(L, 3, typeof(MELRAVO.Game.Role.FollowMove));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onScaleChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name onScaleChanged");
			else
				return LuaDLL.luaL_error(L, "attempt to index onScaleChanged on a nil value");
		}

		// The Lua type of slot 3 decides how the handler is built. A function is wrapped in a
		// closure, and any other value is read as an existing ScaleChangedHandler delegate.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onScaleChanged = (MELRAVO.Game.Role.Player.Player.ScaleChangedHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(MELRAVO.Game.Role.Player.Player.ScaleChangedHandler));
		}
		else
		{
			// The closure captures this LuaFunction reference, so the reference stays reachable
			// for as long as the delegate remains assigned.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The closure takes a Player and two floats and pushes them to Lua in that same order.
			obj.onScaleChanged = (MELRAVO.Game.Role.Player.Player param0, float param1, float param2) =>
			{
				// BeginPCall records the stack top before the arguments go on. PCall(top, 3)
				// passes exactly the three values pushed, and EndPCall is given the same top to
				// close the call.
				int top = func.BeginPCall();
				// The pushes go through L, the state pointer captured when the setter ran, so the
				// handler stays bound to that Lua state.
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				LuaScriptMgr.Push(L, param2);
				func.PCall(top, 3);
				func.EndPCall(top);
			}
			;
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onSplitMoveCompleted(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name onSplitMoveCompleted");
			else
				return LuaDLL.luaL_error(L, "attempt to index onSplitMoveCompleted on a nil value");
		}

		// This setter follows the same function-or-delegate choice as onScaleChanged, but the
		// handler type here takes only a Player.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onSplitMoveCompleted = (MELRAVO.Game.Role.Player.Player.SplitMoveCompletedHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(MELRAVO.Game.Role.Player.Player.SplitMoveCompletedHandler));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.onSplitMoveCompleted = (MELRAVO.Game.Role.Player.Player param0) =>
			{
				// The call is bracketed by BeginPCall and EndPCall on the same top value.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				// The count of 1 matches the single Player argument that was pushed.
				func.PCall(top, 1);
				func.EndPCall(top);
			}
			;
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onEatGrassCompleted(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name onEatGrassCompleted");
			else
				return LuaDLL.luaL_error(L, "attempt to index onEatGrassCompleted on a nil value");
		}

		// A Lua function is wrapped, and any other value is read as an EatGrassCompletedHandler
		// delegate.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onEatGrassCompleted = (MELRAVO.Game.Role.Player.Player.EatGrassCompletedHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(MELRAVO.Game.Role.Player.Player.EatGrassCompletedHandler));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.onEatGrassCompleted = (MELRAVO.Game.Role.Player.Player param0) =>
			{
				// The call is bracketed by BeginPCall and EndPCall on the same top value, with the
				// single Player as its only argument.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			}
			;
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_baseSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name baseSpeed");
			else
				return LuaDLL.luaL_error(L, "attempt to index baseSpeed on a nil value");
		}

		// The new baseSpeed is narrowed from double to float. curSpeed is not written here.
		obj.baseSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rotMoveRatio(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name rotMoveRatio");
			else
				return LuaDLL.luaL_error(L, "attempt to index rotMoveRatio on a nil value");
		}

		// rotMoveRatio can only be assigned from Lua, because its field entry has no getter. The
		// value is narrowed to float.
		obj.rotMoveRatio = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Every method callback has this shape. It checks the exact argument count including self,
	/// takes self from slot 1 through GetUnityObjectSelf checked against the type name, reads the
	/// remaining arguments from slot 2 onward in parameter order, and then makes the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ManualUpdate(IntPtr L)
	{
		// A colon call such as player:ManualUpdate(x) puts the player in slot 1 and the number in
		// slot 2, so any other count is rejected.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ManualUpdate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAccountAndRoleID(IntPtr L)
	{
		// The three slots are self, the account id and the role id. Both ids are truncated to int
		// in the same way as the field setters.
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetAccountAndRoleID(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUpdateScaleLayer(IntPtr L)
	{
		// Slot 2 must convert to a Transform. The updateScaleLayers setter replaces the whole
		// list, whereas this method passes a single Transform.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		obj.AddUpdateScaleLayer(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateScale(IntPtr L)
	{
		// Slot 2 becomes the float argument to UpdateScale.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateScale(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Birth(IntPtr L)
	{
		// Only self is accepted, so passing any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		obj.Birth();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartFuseCD(IntPtr L)
	{
		// This method takes no arguments besides self and pushes no result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		obj.StartFuseCD();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsEnableFuse(IntPtr L)
	{
		// The bool result is pushed as a Lua boolean, and the callback returns 1 for that single
		// value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		bool o = obj.IsEnableFuse();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Move(IntPtr L)
	{
		// Slot 2 is read as a Vector3 through GetVector3, and slot 3 is read as a float.
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.Move(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSpeedCoef(IntPtr L)
	{
		// The argument is narrowed to float before it is handed to SetSpeedCoef.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetSpeedCoef(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Brake(IntPtr L)
	{
		// This method takes self only and returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		obj.Brake();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsBraking(IntPtr L)
	{
		// The result is pushed as a Lua boolean, one value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		bool o = obj.IsBraking();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Stop(IntPtr L)
	{
		// This method takes self only and returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		obj.Stop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsStoped(IntPtr L)
	{
		// The result is pushed as a Lua boolean, one value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		bool o = obj.IsStoped();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SplitMove(IntPtr L)
	{
		// The five slots are self, a Vector3, two floats and a completion callback. The callback
		// slot must be present even when it holds nil, because the count check is exact.
		LuaScriptMgr.CheckArgsCount(L, 5);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		// arg3 starts as null, and whichever branch matches the type of slot 5 replaces it.
		MELRAVO.Game.Role.Player.Player.SplitMoveCompletedHandler arg3 = null;
		LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (MELRAVO.Game.Role.Player.Player.SplitMoveCompletedHandler)LuaScriptMgr.GetNetObject(L, 5, typeof(MELRAVO.Game.Role.Player.Player.SplitMoveCompletedHandler));
		}
		else
		{
			// This uses GetLuaFunction, where the property setters use ToLuaFunction. Either way,
			// the closure below captures the resulting LuaFunction.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			// The wrapper forwards the Player argument to the Lua function as its only argument.
			arg3 = (MELRAVO.Game.Role.Player.Player param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			}
			;
		}

		// The callback goes to SplitMove as an argument. It is separate from the
		// onSplitMoveCompleted field that the property setter assigns.
		obj.SplitMove(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CollideMove(IntPtr L)
	{
		// The four slots are self, a Vector3 and two floats. This method takes no callback, unlike
		// SplitMove.
		LuaScriptMgr.CheckArgsCount(L, 4);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.CollideMove(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EatGrassMove(IntPtr L)
	{
		// This method mirrors SplitMove: self, a Vector3, two floats and an
		// EatGrassCompletedHandler in slot 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		MELRAVO.Game.Role.Player.Player.EatGrassCompletedHandler arg3 = null;
		LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (MELRAVO.Game.Role.Player.Player.EatGrassCompletedHandler)LuaScriptMgr.GetNetObject(L, 5, typeof(MELRAVO.Game.Role.Player.Player.EatGrassCompletedHandler));
		}
		else
		{
			// The LuaFunction is captured by the closure and called with the Player when the
			// handler fires.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = (MELRAVO.Game.Role.Player.Player param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			}
			;
		}

		// The handler is passed as an argument and is distinct from the onEatGrassCompleted field.
		obj.EatGrassMove(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDir(IntPtr L)
	{
		// Slot 2 is read as a Vector3.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELRAVO.Game.Role.Player.Player obj = (MELRAVO.Game.Role.Player.Player)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Role.Player.Player");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetDir(arg0);
		return 0;
	}

	/// <summary>
	/// The library calls this as the __eq metamethod, with both operands on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are cast with as, so any value that is not a UnityEngine.Object becomes
		// null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// == on UnityEngine.Object uses Unity's overloaded equality, which also treats a destroyed
		// object as equal to null. Two operands that are not Unity objects both become null and so
		// compare as true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
