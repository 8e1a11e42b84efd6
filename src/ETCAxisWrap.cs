/*
 * Makes ETCAxis usable from Lua scripts. Register passes LuaScriptMgr one table of callable
 * methods and one table of named fields, and each entry is backed by a static callback in this
 * class. Each callback receives the Lua state pointer and reads its arguments from the Lua stack.
 * It converts them to C# values through LuaScriptMgr and returns how many results it pushed back.
 * Field getters and setters look for the target object in stack slot 1 and raise a Lua error when
 * it does not resolve to an ETCAxis. Method callbacks check the argument count, then forward to
 * the matching ETCAxis method. Register must run on a state before Lua can reach any of these
 * callbacks.
 */
using System;
using LuaInterface;

public class ETCAxisWrap
{
	/// <summary>
	/// Builds the method table and the field table, then hands both to LuaScriptMgr under the name
	/// "ETCAxis". The strings are the names Lua code must use, exactly as spelled here. So
	/// "positivekey" and "negativeKey" differ in case on the Lua side. Renaming a string changes
	/// the script-visible API without touching the C# member it is bound to.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with a static callback. "New" is bound to
		// _CreateETCAxis, so scripts build instances with ETCAxis.New(...) rather than a name
		// matching the C# method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitAxis", InitAxis),
			new LuaMethod("UpdateAxis", UpdateAxis),
			new LuaMethod("UpdateButton", UpdateButton),
			new LuaMethod("ResetAxis", ResetAxis),
			new LuaMethod("DoDirectAction", DoDirectAction),
			new LuaMethod("DoGravity", DoGravity),
			new LuaMethod("New", _CreateETCAxis),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every name here gets both a getter and a setter, so each field is readable and writable
		// from Lua. A getter finds the instance in stack slot 1. A setter also takes the instance
		// from slot 1 and the new value from slot 3.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("name", get_name, set_name),
			new LuaField("enable", get_enable, set_enable),
			new LuaField("range", get_range, set_range),
			new LuaField("invertedAxis", get_invertedAxis, set_invertedAxis),
			new LuaField("speed", get_speed, set_speed),
			new LuaField("deadValue", get_deadValue, set_deadValue),
			new LuaField("isEnertia", get_isEnertia, set_isEnertia),
			new LuaField("inertia", get_inertia, set_inertia),
			new LuaField("inertiaThreshold", get_inertiaThreshold, set_inertiaThreshold),
			new LuaField("isAutoStab", get_isAutoStab, set_isAutoStab),
			new LuaField("autoStabThreshold", get_autoStabThreshold, set_autoStabThreshold),
			new LuaField("autoStabSpeed", get_autoStabSpeed, set_autoStabSpeed),
			new LuaField("isClampRotation", get_isClampRotation, set_isClampRotation),
			new LuaField("maxAngle", get_maxAngle, set_maxAngle),
			new LuaField("minAngle", get_minAngle, set_minAngle),
			new LuaField("isValueOverTime", get_isValueOverTime, set_isValueOverTime),
			new LuaField("overTimeStep", get_overTimeStep, set_overTimeStep),
			new LuaField("maxOverTimeValue", get_maxOverTimeValue, set_maxOverTimeValue),
			new LuaField("axisValue", get_axisValue, set_axisValue),
			new LuaField("axisSpeedValue", get_axisSpeedValue, set_axisSpeedValue),
			new LuaField("axisThreshold", get_axisThreshold, set_axisThreshold),
			new LuaField("axisState", get_axisState, set_axisState),
			new LuaField("directAction", get_directAction, set_directAction),
			new LuaField("axisInfluenced", get_axisInfluenced, set_axisInfluenced),
			new LuaField("actionOn", get_actionOn, set_actionOn),
			new LuaField("directCharacterController", get_directCharacterController, set_directCharacterController),
			new LuaField("directRigidBody", get_directRigidBody, set_directRigidBody),
			new LuaField("gravity", get_gravity, set_gravity),
			new LuaField("positivekey", get_positivekey, set_positivekey),
			new LuaField("negativeKey", get_negativeKey, set_negativeKey),
			new LuaField("directTransform", get_directTransform, set_directTransform),
		};

		// Called only after both arrays are fully built. It binds them to typeof(ETCAxis) and
		// gives typeof(object) as the parent type.
		LuaScriptMgr.RegisterLib(L, "ETCAxis", typeof(ETCAxis), regs, fields, typeof(object));
	}

	/// <summary>
	/// Cached once when the class is initialised and returned by GetClassType, so each call pushes
	/// the same Type instance without a fresh typeof lookup.
	/// </summary>
	static Type classType = typeof(ETCAxis);

	/// <summary>
	/// Backs ETCAxis.New in Lua, and only the one-argument form is accepted. For example,
	/// ETCAxis.New("Horizontal") gives count 1, reads "Horizontal" as a string, constructs the axis
	/// and pushes it as the single result. ETCAxis.New() gives count 0 and ETCAxis.New("a", "b")
	/// gives count 2; both skip the branch and reach the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateETCAxis(IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which for a called function is its
		// argument count. This count selects the supported overload.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// Slot 1 is converted with GetLuaString, and the result becomes the sole constructor
			// argument.
			string str = LuaScriptMgr.GetLuaString(L, 1);
			ETCAxis obj = new ETCAxis(str);
			// Pushing the new object is what hands it to the script. Returning 1 tells Lua that
			// one value on the stack is the call's result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error instead of returning normally. The return 0 below only
		// meets C#'s rule that every path returns a value.
		LuaDLL.luaL_error(L, "invalid arguments to method: ETCAxis.New");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType so scripts can pass the C# Type to APIs that expect one. It
	/// never reads the stack, so any arguments given are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// All get_ callbacks below follow this pattern. Slot 1 holds the object being indexed.
	/// GetLuaObject resolves it, and the cast gives null when nothing resolves. An object of
	/// another C# type would instead make the cast throw InvalidCastException.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			// Only on failure, the Lua type of slot 1 picks the message. A table means the script
			// used a name this wrapper does not handle. Any other type is reported as indexing a
			// nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name name");
			else
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
		}

		// luaL_error does not return normally, so this line is reached only with a resolved
		// object. The value is pushed, and 1 is returned as the result count.
		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	/// <summary>
	/// Same lookup and error path as get_name. The error strings carry the field name typed by
	/// hand, so renaming the Lua field means editing both messages as well as the Register entry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enable");
			else
				LuaDLL.luaL_error(L, "attempt to index enable on a nil value");
		}

		// Push is picked by overload from the field's C# type, so the bool reaches Lua through the
		// matching overload.
		LuaScriptMgr.Push(L, obj.enable);
		return 1;
	}

	/// <summary>
	/// range holds an ETCAxis.AxisRange, the type set_range converts to. Scripts therefore get that
	/// value back, not whatever raw form they may have written.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_range(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name range");
			else
				LuaDLL.luaL_error(L, "attempt to index range on a nil value");
		}

		LuaScriptMgr.Push(L, obj.range);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_invertedAxis(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name invertedAxis");
			else
				LuaDLL.luaL_error(L, "attempt to index invertedAxis on a nil value");
		}

		LuaScriptMgr.Push(L, obj.invertedAxis);
		return 1;
	}

	/// <summary>
	/// Numeric getters hand the stored float to Push. A value written through set_speed reads back
	/// as the float-rounded number, not the exact Lua number that was assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name speed");
			else
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deadValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name deadValue");
			else
				LuaDLL.luaL_error(L, "attempt to index deadValue on a nil value");
		}

		LuaScriptMgr.Push(L, obj.deadValue);
		return 1;
	}

	/// <summary>
	/// The Lua name isEnertia matches the C# member spelling. Scripts must use this spelling, not
	/// one corrected to the inertia field's name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isEnertia(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isEnertia");
			else
				LuaDLL.luaL_error(L, "attempt to index isEnertia on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isEnertia);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inertia(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name inertia");
			else
				LuaDLL.luaL_error(L, "attempt to index inertia on a nil value");
		}

		LuaScriptMgr.Push(L, obj.inertia);
		return 1;
	}

	/// <summary>
	/// Reads only the threshold value. Nothing in this wrapper relates it to inertia or isEnertia;
	/// each is a separate field access.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inertiaThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name inertiaThreshold");
			else
				LuaDLL.luaL_error(L, "attempt to index inertiaThreshold on a nil value");
		}

		LuaScriptMgr.Push(L, obj.inertiaThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isAutoStab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isAutoStab");
			else
				LuaDLL.luaL_error(L, "attempt to index isAutoStab on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isAutoStab);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoStabThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name autoStabThreshold");
			else
				LuaDLL.luaL_error(L, "attempt to index autoStabThreshold on a nil value");
		}

		LuaScriptMgr.Push(L, obj.autoStabThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoStabSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name autoStabSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index autoStabSpeed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.autoStabSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isClampRotation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isClampRotation");
			else
				LuaDLL.luaL_error(L, "attempt to index isClampRotation on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isClampRotation);
		return 1;
	}

	/// <summary>
	/// maxAngle and minAngle are read independently. This wrapper neither compares nor orders them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name maxAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index maxAngle on a nil value");
		}

		LuaScriptMgr.Push(L, obj.maxAngle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name minAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index minAngle on a nil value");
		}

		LuaScriptMgr.Push(L, obj.minAngle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isValueOverTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isValueOverTime");
			else
				LuaDLL.luaL_error(L, "attempt to index isValueOverTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isValueOverTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_overTimeStep(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name overTimeStep");
			else
				LuaDLL.luaL_error(L, "attempt to index overTimeStep on a nil value");
		}

		LuaScriptMgr.Push(L, obj.overTimeStep);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxOverTimeValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name maxOverTimeValue");
			else
				LuaDLL.luaL_error(L, "attempt to index maxOverTimeValue on a nil value");
		}

		LuaScriptMgr.Push(L, obj.maxOverTimeValue);
		return 1;
	}

	/// <summary>
	/// A plain field read. It returns whatever was last stored, whether by C# code or by
	/// set_axisValue from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_axisValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisValue");
			else
				LuaDLL.luaL_error(L, "attempt to index axisValue on a nil value");
		}

		LuaScriptMgr.Push(L, obj.axisValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_axisSpeedValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisSpeedValue");
			else
				LuaDLL.luaL_error(L, "attempt to index axisSpeedValue on a nil value");
		}

		LuaScriptMgr.Push(L, obj.axisSpeedValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_axisThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisThreshold");
			else
				LuaDLL.luaL_error(L, "attempt to index axisThreshold on a nil value");
		}

		LuaScriptMgr.Push(L, obj.axisThreshold);
		return 1;
	}

	/// <summary>
	/// axisState is an ETCAxis.AxisState value, matching the cast used in set_axisState.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_axisState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisState");
			else
				LuaDLL.luaL_error(L, "attempt to index axisState on a nil value");
		}

		LuaScriptMgr.Push(L, obj.axisState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_directAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name directAction");
			else
				LuaDLL.luaL_error(L, "attempt to index directAction on a nil value");
		}

		LuaScriptMgr.Push(L, obj.directAction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_axisInfluenced(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisInfluenced");
			else
				LuaDLL.luaL_error(L, "attempt to index axisInfluenced on a nil value");
		}

		LuaScriptMgr.Push(L, obj.axisInfluenced);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_actionOn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name actionOn");
			else
				LuaDLL.luaL_error(L, "attempt to index actionOn on a nil value");
		}

		LuaScriptMgr.Push(L, obj.actionOn);
		return 1;
	}

	/// <summary>
	/// Component-typed getters follow the same pattern. The reference stored in the field is passed
	/// to Push unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_directCharacterController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name directCharacterController");
			else
				LuaDLL.luaL_error(L, "attempt to index directCharacterController on a nil value");
		}

		LuaScriptMgr.Push(L, obj.directCharacterController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_directRigidBody(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name directRigidBody");
			else
				LuaDLL.luaL_error(L, "attempt to index directRigidBody on a nil value");
		}

		LuaScriptMgr.Push(L, obj.directRigidBody);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gravity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name gravity");
			else
				LuaDLL.luaL_error(L, "attempt to index gravity on a nil value");
		}

		LuaScriptMgr.Push(L, obj.gravity);
		return 1;
	}

	/// <summary>
	/// positivekey is a UnityEngine.KeyCode, matching set_positivekey's conversion. Its Lua name
	/// keeps the lowercase k.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_positivekey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name positivekey");
			else
				LuaDLL.luaL_error(L, "attempt to index positivekey on a nil value");
		}

		LuaScriptMgr.Push(L, obj.positivekey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_negativeKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name negativeKey");
			else
				LuaDLL.luaL_error(L, "attempt to index negativeKey on a nil value");
		}

		LuaScriptMgr.Push(L, obj.negativeKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_directTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name directTransform");
			else
				LuaDLL.luaL_error(L, "attempt to index directTransform on a nil value");
		}

		LuaScriptMgr.Push(L, obj.directTransform);
		return 1;
	}

	/// <summary>
	/// All set_ callbacks follow this pattern. The instance is in slot 1 and the new value in slot
	/// 3. Slot 2, which in Lua's assignment metamethod layout holds the key, is never read. Errors
	/// match the getters, and return 0 means no results are pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name name");
			else
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
		}

		// GetString converts slot 3 to a C# string, and the result is assigned straight to name.
		obj.name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enable");
			else
				LuaDLL.luaL_error(L, "attempt to index enable on a nil value");
		}

		// GetBoolean converts slot 3. How non-boolean Lua values map to true or false is decided
		// inside LuaScriptMgr, not here.
		obj.enable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_range(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name range");
			else
				LuaDLL.luaL_error(L, "attempt to index range on a nil value");
		}

		// Enum-typed fields go through GetNetObject with the expected Type, and the result is then
		// cast. The cast assumes slot 3 held an AxisRange; any other value throws at the cast.
		obj.range = (ETCAxis.AxisRange)LuaScriptMgr.GetNetObject(L, 3, typeof(ETCAxis.AxisRange));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_invertedAxis(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name invertedAxis");
			else
				LuaDLL.luaL_error(L, "attempt to index invertedAxis on a nil value");
		}

		// Stores the flag directly. Nothing here recomputes or inverts existing values when it
		// changes.
		obj.invertedAxis = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name speed");
			else
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
		}

		// Lua numbers are cast to float, so they are rounded to single precision. For example,
		// assigning 0.1 stores the nearest float, roughly 0.100000001, which get_speed then
		// returns.
		obj.speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_deadValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name deadValue");
			else
				LuaDLL.luaL_error(L, "attempt to index deadValue on a nil value");
		}

		// Stored as given after the float cast, with no clamping to any range in this wrapper.
		obj.deadValue = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isEnertia(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isEnertia");
			else
				LuaDLL.luaL_error(L, "attempt to index isEnertia on a nil value");
		}

		// The Lua name and the C# member are both isEnertia. Assigning to a differently spelled
		// name from Lua would not reach this setter.
		obj.isEnertia = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inertia(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name inertia");
			else
				LuaDLL.luaL_error(L, "attempt to index inertia on a nil value");
		}

		obj.inertia = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inertiaThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name inertiaThreshold");
			else
				LuaDLL.luaL_error(L, "attempt to index inertiaThreshold on a nil value");
		}

		// Like the other numeric setters, the value is cast to float and assigned without
		// validation.
		obj.inertiaThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isAutoStab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isAutoStab");
			else
				LuaDLL.luaL_error(L, "attempt to index isAutoStab on a nil value");
		}

		obj.isAutoStab = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoStabThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name autoStabThreshold");
			else
				LuaDLL.luaL_error(L, "attempt to index autoStabThreshold on a nil value");
		}

		obj.autoStabThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoStabSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name autoStabSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index autoStabSpeed on a nil value");
		}

		obj.autoStabSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isClampRotation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isClampRotation");
			else
				LuaDLL.luaL_error(L, "attempt to index isClampRotation on a nil value");
		}

		// Only sets the flag. Whether maxAngle and minAngle take effect depends on ETCAxis code,
		// not on this wrapper.
		obj.isClampRotation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name maxAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index maxAngle on a nil value");
		}

		// Each angle setter stores its own value independently. Assigning a maxAngle below the
		// current minAngle is not checked here.
		obj.maxAngle = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minAngle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name minAngle");
			else
				LuaDLL.luaL_error(L, "attempt to index minAngle on a nil value");
		}

		// Same float conversion as maxAngle, for the lower bound.
		obj.minAngle = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isValueOverTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isValueOverTime");
			else
				LuaDLL.luaL_error(L, "attempt to index isValueOverTime on a nil value");
		}

		obj.isValueOverTime = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_overTimeStep(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name overTimeStep");
			else
				LuaDLL.luaL_error(L, "attempt to index overTimeStep on a nil value");
		}

		// The step is stored as a float. A zero or negative value passes through unchanged.
		obj.overTimeStep = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxOverTimeValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name maxOverTimeValue");
			else
				LuaDLL.luaL_error(L, "attempt to index maxOverTimeValue on a nil value");
		}

		obj.maxOverTimeValue = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_axisValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisValue");
			else
				LuaDLL.luaL_error(L, "attempt to index axisValue on a nil value");
		}

		// Writes axisValue directly into the field. No dead-zone, range or inversion handling
		// happens in this wrapper.
		obj.axisValue = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_axisSpeedValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisSpeedValue");
			else
				LuaDLL.luaL_error(L, "attempt to index axisSpeedValue on a nil value");
		}

		// Stored directly, independent of axisValue. The wrapper does not keep the two consistent.
		obj.axisSpeedValue = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_axisThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisThreshold");
			else
				LuaDLL.luaL_error(L, "attempt to index axisThreshold on a nil value");
		}

		obj.axisThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_axisState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisState");
			else
				LuaDLL.luaL_error(L, "attempt to index axisState on a nil value");
		}

		// Same enum conversion as set_range, with ETCAxis.AxisState as the expected type.
		obj.axisState = (ETCAxis.AxisState)LuaScriptMgr.GetNetObject(L, 3, typeof(ETCAxis.AxisState));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_directAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name directAction");
			else
				LuaDLL.luaL_error(L, "attempt to index directAction on a nil value");
		}

		// Converted to ETCAxis.DirectAction via GetNetObject before the cast.
		obj.directAction = (ETCAxis.DirectAction)LuaScriptMgr.GetNetObject(L, 3, typeof(ETCAxis.DirectAction));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_axisInfluenced(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name axisInfluenced");
			else
				LuaDLL.luaL_error(L, "attempt to index axisInfluenced on a nil value");
		}

		// Converted to ETCAxis.AxisInfluenced the same way. The enum value is stored as is.
		obj.axisInfluenced = (ETCAxis.AxisInfluenced)LuaScriptMgr.GetNetObject(L, 3, typeof(ETCAxis.AxisInfluenced));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_actionOn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name actionOn");
			else
				LuaDLL.luaL_error(L, "attempt to index actionOn on a nil value");
		}

		// Converted to ETCAxis.ActionOn through GetNetObject and the cast.
		obj.actionOn = (ETCAxis.ActionOn)LuaScriptMgr.GetNetObject(L, 3, typeof(ETCAxis.ActionOn));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_directCharacterController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name directCharacterController");
			else
				LuaDLL.luaL_error(L, "attempt to index directCharacterController on a nil value");
		}

		// Unity component fields use GetUnityObject with the target component Type, followed by
		// the cast. So slot 3 must resolve to a CharacterController for the cast to succeed.
		obj.directCharacterController = (UnityEngine.CharacterController)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.CharacterController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_directRigidBody(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name directRigidBody");
			else
				LuaDLL.luaL_error(L, "attempt to index directRigidBody on a nil value");
		}

		// Same Unity-object conversion, with Rigidbody as the expected type.
		obj.directRigidBody = (UnityEngine.Rigidbody)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Rigidbody));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gravity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name gravity");
			else
				LuaDLL.luaL_error(L, "attempt to index gravity on a nil value");
		}

		// A plain float field like the other numeric setters. The value is stored, not applied;
		// applying it is DoGravity's job on the ETCAxis side.
		obj.gravity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_positivekey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name positivekey");
			else
				LuaDLL.luaL_error(L, "attempt to index positivekey on a nil value");
		}

		// Key codes are UnityEngine.KeyCode enum values, converted with GetNetObject.
		obj.positivekey = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.KeyCode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_negativeKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name negativeKey");
			else
				LuaDLL.luaL_error(L, "attempt to index negativeKey on a nil value");
		}

		// Same KeyCode conversion as set_positivekey, under the capitalised Lua name negativeKey.
		obj.negativeKey = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.KeyCode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_directTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ETCAxis obj = (ETCAxis)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name directTransform");
			else
				LuaDLL.luaL_error(L, "attempt to index directTransform on a nil value");
		}

		// Converted with GetUnityObject as a UnityEngine.Transform, then assigned.
		obj.directTransform = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Method callbacks differ from the field callbacks. CheckArgsCount enforces an exact count
	/// that includes the instance itself. GetNetObjectSelf then fetches the instance from slot 1,
	/// given the type name string "ETCAxis".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitAxis(IntPtr L)
	{
		// Exactly one value is expected: the instance, as passed by Lua colon syntax such as
		// axis:InitAxis().
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCAxis obj = (ETCAxis)LuaScriptMgr.GetNetObjectSelf(L, 1, "ETCAxis");
		// Nothing is pushed after the call, so Lua gets no return value.
		obj.InitAxis();
		return 0;
	}

	/// <summary>
	/// Needs five stack values: the instance in slot 1, then a float, a bool, an
	/// ETCBase.ControlType and a bool. For example, axis:UpdateAxis(0.5, true, ctype, false)
	/// supplies five values. Dropping any of them fails CheckArgsCount before a single argument is
	/// converted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAxis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		ETCAxis obj = (ETCAxis)LuaScriptMgr.GetNetObjectSelf(L, 1, "ETCAxis");
		// The slot numbers run one ahead of the parameter positions because slot 1 is the
		// instance. The reads follow UpdateAxis's parameter order exactly.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		// The control type arrives as a .NET object and is cast to the ETCBase.ControlType enum.
		ETCBase.ControlType arg2 = (ETCBase.ControlType)LuaScriptMgr.GetNetObject(L, 4, typeof(ETCBase.ControlType));
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		// The four converted values are passed in the same order they were read. Reordering the
		// reads above without reordering this call would pass them to the wrong parameters.
		obj.UpdateAxis(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Takes only the instance. Any result of ETCAxis.UpdateButton is discarded, and 0 results are
	/// returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateButton(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCAxis obj = (ETCAxis)LuaScriptMgr.GetNetObjectSelf(L, 1, "ETCAxis");
		obj.UpdateButton();
		return 0;
	}

	/// <summary>
	/// Same self-only shape as UpdateButton. Lua cannot pass any reset value, because
	/// CheckArgsCount rejects a second argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetAxis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCAxis obj = (ETCAxis)LuaScriptMgr.GetNetObjectSelf(L, 1, "ETCAxis");
		obj.ResetAxis();
		return 0;
	}

	/// <summary>
	/// Self-only call. The effect on directTransform, directCharacterController or directRigidBody
	/// comes from ETCAxis.DoDirectAction, not from this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoDirectAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCAxis obj = (ETCAxis)LuaScriptMgr.GetNetObjectSelf(L, 1, "ETCAxis");
		obj.DoDirectAction();
		return 0;
	}

	/// <summary>
	/// Self-only call that forwards to ETCAxis.DoGravity. The gravity value it uses is the one
	/// stored earlier through the field, for example by set_gravity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoGravity(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCAxis obj = (ETCAxis)LuaScriptMgr.GetNetObjectSelf(L, 1, "ETCAxis");
		obj.DoGravity();
		return 0;
	}
}
