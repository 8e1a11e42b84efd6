/*
 * Exposes the game's role animation controller class to Lua scripts. Register builds one table of
 * callable methods and one table of properties, then hands both to LuaScriptMgr.RegisterLib under
 * the class's full name. Each callback gets the Lua state pointer. It reads its arguments from
 * fixed stack slots, converts them to .NET types, calls the matching member on the controller, and
 * pushes any result back. Its return value is the count of values it pushed. Instance members take
 * the controller itself as stack slot 1, so their argument counts include it. CanPlay is the one
 * static method and takes no controller.
 */
using System;
using LuaInterface;

public class Zero_Game_Role_AnimCtrlWrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes, so Lua can get the .NET type without a lookup
	/// on each call.
	/// </summary>
	private static Type classType = typeof(Zero.Game.Role.AnimCtrl);

	/// <summary>
	/// Must run once for the Lua state before scripts use the class; the names in both tables are
	/// the keys Lua code indexes with.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback; "New" is the constructor and
		// "GetClassType" returns the cached type rather than a controller member.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CanPlay", CanPlay),
			new LuaMethod("SetBattle", SetBattle),
			new LuaMethod("isStand", isStand),
			new LuaMethod("canPlayHit", canPlayHit),
			new LuaMethod("canPlayComa", canPlayComa),
			new LuaMethod("SetModel", SetModel),
			new LuaMethod("InitAnim", InitAnim),
			new LuaMethod("HasAnim", HasAnim),
			new LuaMethod("ClearAnim", ClearAnim),
			new LuaMethod("SetState", SetState),
			new LuaMethod("PlayAnim", PlayAnim),
			new LuaMethod("SetMixValue", SetMixValue),
			new LuaMethod("Update", Update),
			new LuaMethod("SetAnimSpeed", SetAnimSpeed),
			new LuaMethod("SetMoveSpeed", SetMoveSpeed),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("StartLoad", StartLoad),
			new LuaMethod("ReLoad", ReLoad),
			new LuaMethod("AnimOK", AnimOK),
			new LuaMethod("Cancel", Cancel),
			new LuaMethod("New", _CreateZero_Game_Role_AnimCtrl),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null setter makes the property read-only from Lua, as for Done, mixValue and
		// AnimReady; _state and AcType can be both read and written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_state", get__state, set__state),
			new LuaField("Done", get_Done, null),
			new LuaField("AcType", get_AcType, set_AcType),
			new LuaField("mixValue", get_mixValue, null),
			new LuaField("AnimReady", get_AnimReady, null),
		};

		// The base type given is object, so the class inherits no members beyond those listed
		// here.
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.AnimCtrl", typeof(Zero.Game.Role.AnimCtrl), regs, fields, typeof(object));
	}

	/// <summary>
	/// Constructor callback: takes exactly one argument, the RoleRender at slot 1, and pushes the
	/// new controller as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Role_AnimCtrl(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Any other count, including zero or two, falls through to a Lua error instead of building
		// a controller.
		if (count == 1)
		{
			Zero.Game.Role.RoleRender arg0 = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.Game.Role.RoleRender));
			Zero.Game.Role.AnimCtrl obj = new Zero.Game.Role.AnimCtrl(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Role.AnimCtrl.New");
		}

		// Reached only if luaL_error returns; it pushes nothing.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Property getter: Lua passes the indexed object in slot 1, and a null result means it was not
	/// a live controller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__state(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)o;

		if (obj == null)
		{
			// A table in slot 1 means the object exists but lacks this member, so the error names
			// an unknown member; anything else, such as nil, gets the nil-index message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _state");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _state on a nil value");
			}
		}

		// Cast to Enum so the Push overload for enums is chosen rather than the one for a plain
		// object.
		LuaScriptMgr.Push(L, (Enum)obj._state);
		return 1;
	}

	/// <summary>
	/// Same null handling as get__state; pushes the bool-typed or numeric value directly with no
	/// enum cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Done(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Done");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Done on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Done);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AcType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AcType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AcType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (Enum)obj.AcType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mixValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mixValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mixValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mixValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AnimReady(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AnimReady");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AnimReady on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.AnimReady);
		return 1;
	}

	/// <summary>
	/// Property setter: Lua's newindex passes (object, key, value), so the object is in slot 1 and
	/// the new value is in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__state(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _state");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _state on a nil value");
			}
		}

		// The value in slot 3 is converted to RoleAnimState; slot 2 holds only the property name
		// and is not read.
		obj._state = (Zero.Game.Role.RoleAnimState)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Game.Role.RoleAnimState));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AcType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AcType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AcType on a nil value");
			}
		}

		// Same slot-3 rule as set__state, here converted to ACType.
		obj.AcType = (Zero.Game.Role.ACType)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Game.Role.ACType));
		return 0;
	}

	/// <summary>
	/// Static method: there is no controller on the stack, so the ACType is at slot 1 and the state
	/// at slot 2, and the count of 2 covers only these two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanPlay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.ACType arg0 = (Zero.Game.Role.ACType)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.Game.Role.ACType));
		Zero.Game.Role.RoleAnimState arg1 = (Zero.Game.Role.RoleAnimState)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.Role.RoleAnimState));
		bool o = Zero.Game.Role.AnimCtrl.CanPlay(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Instance pattern used from here on: CheckArgsCount counts the controller in slot 1, so a
	/// count of 2 means one real argument at slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBattle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		// Lua values are converted to bool by GetBoolean before the call.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetBattle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isStand(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		bool o = obj.isStand();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int canPlayHit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		bool o = obj.canPlayHit();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int canPlayComa(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		bool o = obj.canPlayComa();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetModel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		// GameObject is a Unity object, so it is read with GetUnityObject rather than
		// GetNetObject.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.SetModel(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitAnim(IntPtr L)
	{
		// Takes one GameObject and pushes the bool that InitAnim returns as the single result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		bool o = obj.InitAnim(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasAnim(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		bool o = obj.HasAnim();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAnim(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		obj.ClearAnim();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		Zero.Game.Role.RoleAnimState arg0 = (Zero.Game.Role.RoleAnimState)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.Role.RoleAnimState));
		obj.SetState(arg0);
		return 0;
	}

	/// <summary>
	/// Count of 4 is the controller plus a RoleAnimState and two numbers; for example
	/// obj:PlayAnim(state, 0.2, 1) reads state from slot 2, 0.2 from slot 3 and 1 from slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAnim(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		Zero.Game.Role.RoleAnimState arg0 = (Zero.Game.Role.RoleAnimState)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.Role.RoleAnimState));
		// Lua numbers are doubles; each is narrowed to float before the call, so precision beyond
		// float is lost.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.PlayAnim(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMixValue(IntPtr L)
	{
		// Three slots: the controller, then two numbers narrowed to float and passed in order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.SetMixValue(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		// The one argument is a number narrowed to float, presumably a time step supplied by the
		// Lua caller each tick.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAnimSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetAnimSpeed(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMoveSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetMoveSpeed(arg0);
		return 0;
	}

	/// <summary>
	/// Takes only the controller; pushes nothing, and the Lua reference stays usable as an object
	/// after the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLoad(IntPtr L)
	{
		// The argument at slot 2 is converted to RenderData and passed on to the controller's
		// load.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		Zero.Game.RenderData arg0 = (Zero.Game.RenderData)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderData));
		obj.StartLoad(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		obj.ReLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimOK(IntPtr L)
	{
		// Slot 2 holds a LoadResult object that is passed straight to the controller's AnimOK.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		Zero.ZeroEngine.Base.LoadResult arg0 = (Zero.ZeroEngine.Base.LoadResult)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.ZeroEngine.Base.LoadResult));
		obj.AnimOK(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cancel(IntPtr L)
	{
		// Takes only the controller and pushes nothing.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.AnimCtrl obj = (Zero.Game.Role.AnimCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.AnimCtrl");
		obj.Cancel();
		return 0;
	}
}
