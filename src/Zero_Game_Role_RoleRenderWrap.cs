/*
 * Binds the RoleRender class into a Lua state so scripts can create it, call its methods and read
 * or write some of its members. Register builds a table of method callbacks and a table of field
 * accessors and hands both to LuaScriptMgr.RegisterLib under the dotted Lua name, with BaseRender
 * named as the parent type. Every callback reads its arguments from the Lua stack and converts
 * them to C# types. It calls the matching RoleRender member, pushes any result and returns how
 * many values it pushed. Instance calls take the object itself at stack index 1, so a method with
 * one C# parameter expects two Lua arguments.
 */
using System;
using LuaInterface;

public class Zero_Game_Role_RoleRenderWrap
{
	/// <summary>
	/// Must run on a Lua state before any script uses the name "Zero.Game.Role.RoleRender". Each
	/// string below is the exact key Lua code calls, so a rename on either side has to be mirrored
	/// here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Adding a RoleRender method for Lua needs both an entry here and a static callback with
		// the MonoPInvokeCallback attribute, as the other callbacks in this class have.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetModel", SetModel),
			new LuaMethod("setAnimState", setAnimState),
			new LuaMethod("playAnimDirect", playAnimDirect),
			new LuaMethod("SetBattle", SetBattle),
			new LuaMethod("getMount", getMount),
			new LuaMethod("findMountTarget", findMountTarget),
			new LuaMethod("getCurrentState", getCurrentState),
			new LuaMethod("setMoveAnimation", setMoveAnimation),
			new LuaMethod("setMoveValue", setMoveValue),
			new LuaMethod("setAnimSpeed", setAnimSpeed),
			new LuaMethod("SetMoveSpeed", SetMoveSpeed),
			new LuaMethod("Update", Update),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("OnFinishLoad", OnFinishLoad),
			new LuaMethod("SetCallBack", SetCallBack),
			new LuaMethod("StartLoad", StartLoad),
			new LuaMethod("ReLoad", ReLoad),
			new LuaMethod("LogicStay", LogicStay),
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("SetState", SetState),
			new LuaMethod("New", _CreateZero_Game_Role_RoleRender),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Ctrl, CC, CanPlayHit, CanPlayComa and isStand are registered with a null setter, so this
		// wrapper gives Lua no way to assign them; the other four have both accessors.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isDead", get_isDead, set_isDead),
			new LuaField("Ctrl", get_Ctrl, null),
			new LuaField("CC", get_CC, null),
			new LuaField("Radius", get_Radius, set_Radius),
			new LuaField("Height", get_Height, set_Height),
			new LuaField("AcType", get_AcType, set_AcType),
			new LuaField("CanPlayHit", get_CanPlayHit, null),
			new LuaField("CanPlayComa", get_CanPlayComa, null),
			new LuaField("isStand", get_isStand, null),
		};

		// BaseRender is passed as the parent type; members not listed in these tables are not
		// bound by this class.
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.RoleRender", typeof(Zero.Game.Role.RoleRender), regs, fields, typeof(Zero.Game.BaseRender));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Role_RoleRender(IntPtr L)
	{
		// The stack top equals the number of arguments Lua passed to New.
		int count = LuaDLL.lua_gettop(L);

		// Only the one-argument form is accepted. The Lua number arrives as a double and is cast
		// to ulong, so 42 becomes 42UL and 42.9 is truncated to 42. Integers above 2^53 have
		// already lost precision as doubles before the cast.
		if (count == 1)
		{
			ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 1);
			Zero.Game.Role.RoleRender obj = new Zero.Game.Role.RoleRender(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally; the return statement
			// only satisfies the C# signature.
			return LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Role.RoleRender.New");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object from classType rather than calling typeof on each call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isDead(IntPtr L)
	{
		// Same guard as every accessor here: fetch index 1 and cast it. A non-null value of
		// another .NET type makes the explicit cast throw InvalidCastException. Only null reaches
		// the error branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			// A table at index 1 means Lua indexed some other table with this key. Anything else
			// that yields null is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name isDead");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index isDead on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isDead);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Ctrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Ctrl");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Ctrl on a nil value");
			}
		}

		// Ctrl is pushed with PushObject, while the other getters use Push.
		LuaScriptMgr.PushObject(L, obj.Ctrl);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CC(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name CC");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index CC on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CC);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Radius");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Radius);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Height");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Height on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Height);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AcType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name AcType");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index AcType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.AcType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanPlayHit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name CanPlayHit");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index CanPlayHit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CanPlayHit);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanPlayComa(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name CanPlayComa");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index CanPlayComa on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CanPlayComa);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isStand(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name isStand");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index isStand on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isStand);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isDead(IntPtr L)
	{
		// Setters follow the __newindex calling convention: object at 1, key at 2, new value at 3.
		// That is why the value is read from index 3, not 2.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name isDead");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index isDead on a nil value");
			}
		}

		// Writes isDead directly and returns 0 because an assignment yields no Lua values.
		obj.isDead = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Radius");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Radius on a nil value");
			}
		}

		// The Lua double is narrowed to float. For example, 0.1 is stored as the nearest float,
		// about 0.100000001.
		obj.Radius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name Height");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index Height on a nil value");
			}
		}

		// Same double-to-float narrowing as Radius.
		obj.Height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AcType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name AcType");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index AcType on a nil value");
			}
		}

		// Unlike Radius and Height, the value is fetched with GetNetObject and the ACType type,
		// not read as a plain number, and then cast.
		obj.AcType = (Zero.Game.Role.ACType)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Game.Role.ACType));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetModel(IntPtr L)
	{
		// The count includes self, so 2 means the object plus one GameObject.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf reads the object at index 1, and the type name passed to it is used for
		// that check.
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// The model is fetched as a Unity object typed as GameObject.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.SetModel(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setAnimState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// The animation state is read as a .NET object of RoleAnimState and cast.
		Zero.Game.Role.RoleAnimState arg0 = (Zero.Game.Role.RoleAnimState)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.Role.RoleAnimState));
		obj.setAnimState(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int playAnimDirect(IntPtr L)
	{
		// Expects four stack values: self, the RoleAnimState, then two numbers narrowed to float
		// in the order they are passed to playAnimDirect.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		Zero.Game.Role.RoleAnimState arg0 = (Zero.Game.Role.RoleAnimState)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.Role.RoleAnimState));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.playAnimDirect(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBattle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// The Lua value at index 2 is read as a boolean and passed on.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetBattle(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getMount(IntPtr L)
	{
		// getMount has two C# overloads, and this callback picks one by inspecting the argument
		// types at runtime.
		int count = LuaDLL.lua_gettop(L);

		// The string overload is tested first. If an argument passes both type checks, the string
		// form wins, so reordering these branches changes which overload Lua reaches.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Zero.Game.Role.RoleRender), typeof(string)))
		{
			Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.Transform o = obj.getMount(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Zero.Game.Role.RoleRender), typeof(int)))
		{
			Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
			// lua_tonumber returns a double and the int cast truncates toward zero, so 3.7 selects
			// 3 and -1.5 selects -1.
			int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			UnityEngine.Transform o = obj.getMount(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Any other argument count or type combination raises a Lua error naming the method.
			return LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Role.RoleRender.getMount");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int findMountTarget(IntPtr L)
	{
		// findMountTarget is static, so there is no self on the stack and index 1 is the
		// GameObject itself.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string)))
		{
			// The GameObject is read with GetLuaObject and cast, not with GetUnityObject as in
			// SetModel.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			string arg1 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.Transform o = Zero.Game.Role.RoleRender.findMountTarget(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(int)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			// Same truncating int conversion as the numeric getMount branch.
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			UnityEngine.Transform o = Zero.Game.Role.RoleRender.findMountTarget(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Role.RoleRender.findMountTarget");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getCurrentState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// The current state is pushed back to Lua as one return value.
		Zero.Game.Role.RoleAnimState o = obj.getCurrentState();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setMoveAnimation(IntPtr L)
	{
		// Three stack values: self, a MOVE_TYPE read as a .NET object, and a float.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		Zero.Game.Role.MOVE_TYPE arg0 = (Zero.Game.Role.MOVE_TYPE)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.Role.MOVE_TYPE));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.setMoveAnimation(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setMoveValue(IntPtr L)
	{
		// Same argument shape as setMoveAnimation, but forwarded to setMoveValue instead.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		Zero.Game.Role.MOVE_TYPE arg0 = (Zero.Game.Role.MOVE_TYPE)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.Role.MOVE_TYPE));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.setMoveValue(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setAnimSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// The speed is narrowed from the Lua double to float.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.setAnimSpeed(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMoveSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetMoveSpeed(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		// Lua drives the per-tick Update and must pass one number besides self; the call is only
		// as frequent as the Lua side makes it.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// Dispose is forwarded to RoleRender.Dispose.
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnFinishLoad(IntPtr L)
	{
		// OnFinishLoad can be invoked from Lua directly, with only self on the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		obj.OnFinishLoad();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCallBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		System.Action arg0 = null;
		// The callback argument may be either a Lua function or a .NET Action already known to the
		// bridge. Its Lua type decides which path converts it.
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 // A non-function value is read as a System.Action object. A wrong type fails inside
			 // GetNetObject or the cast, not here.
			 arg0 = (System.Action)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action));
		}
		else
		{
			// A Lua function is captured as a LuaFunction and wrapped in a parameterless closure.
			// Each time the Action fires, func.Call runs the Lua function with no arguments. The
			// closure keeps func referenced for as long as RoleRender keeps the Action.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = () =>
			{
				func.Call();
			};
		}

		// The resulting Action is handed to SetCallBack, whichever of the two paths produced it.
		obj.SetCallBack(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// Loading takes a RenderData object from index 2 and a boolean flag from index 3, both
		// forwarded unchanged.
		Zero.Game.RenderData arg0 = (Zero.Game.RenderData)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderData));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.StartLoad(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// The number is cast to int, so a fractional Lua value like 2.5 is passed as 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ReLoad(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogicStay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// The boolean at index 2 is forwarded to LogicStay.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.LogicStay(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// The boolean at index 2 is forwarded to RoleRender.SetActive, not to a GameObject method.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Role.RoleRender obj = (Zero.Game.Role.RoleRender)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Role.RoleRender");
		// The boolean at index 2 is forwarded to SetState.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetState(arg0);
		return 0;
	}

	/// <summary>
	/// Cached type object returned by GetClassType; it is the same type given to RegisterLib.
	/// </summary>
	static Type classType = typeof(Zero.Game.Role.RoleRender);
}
