/*
 * Exposes Zero.UI.USpinModel to Lua scripts. Register builds a table of callable methods and a
 * table of field accessors, then passes both to LuaScriptMgr.RegisterLib under the type's full
 * name, with EventTrigger given as the base type. Each callback receives the Lua state pointer and
 * reads its arguments from the Lua stack. It then calls into the component and returns the count
 * of results it pushed. The callbacks are private, so scripts reach them only through the tables
 * that Register installs.
 */
using System;
using LuaInterface;
using UnityEngine;
using Zero;


public class Zero_UI_USpinModelWrap
{
	public Zero_UI_USpinModelWrap()
	{
	}

    /// <summary>
    /// The same Type instance is returned by every GetClassType call.
    /// </summary>
    private static Type classType = typeof(Zero.UI.USpinModel);

    public static void Register(IntPtr L)
    {
    	// Names on the left are what scripts call. __eq is the Lua equality metamethod, so
    	// comparing two wrapped values with == in Lua is routed to Lua_Eq.
    	LuaMethod[] regs = new LuaMethod[]
    	{
    		new LuaMethod("OnDrag", OnDrag), 
    		new LuaMethod("New", _CreateZero_UI_USpinModel), 
    		new LuaMethod("GetClassType", GetClassType), 
    		new LuaMethod("__eq", Lua_Eq), 
    	};

    	// Every field here has both a getter and a setter, so all three can be read and assigned
    	// from Lua.
    	LuaField[] fields = new LuaField[]
    	{
    		new LuaField("target", get_target, set_target), 
    		new LuaField("speed", get_speed, set_speed), 
    		new LuaField("mTrans", get_mTrans, set_mTrans), 
    	};

    	LuaScriptMgr.RegisterLib(L, "Zero.UI.USpinModel", typeof(Zero.UI.USpinModel), regs, fields, typeof(UnityEngine.EventSystems.EventTrigger));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_UI_USpinModel(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Zero.UI.USpinModel class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_target(IntPtr L)
    {
		// Slot 1 holds the indexed object. If it does not resolve to a USpinModel, the error text
		// depends on what was indexed: a plain Lua table is reported as an unknown member name,
		// and anything else as indexing nil. luaL_error raises instead of returning, so obj is not
		// dereferenced on that path.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.USpinModel obj = (Zero.UI.USpinModel)o;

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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_speed(IntPtr L)
    {
		// Same lookup and error split as get_target.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.USpinModel obj = (Zero.UI.USpinModel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.speed);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mTrans(IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.USpinModel obj = (Zero.UI.USpinModel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mTrans");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index mTrans on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.mTrans);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_target(IntPtr L)
    {
        // Setters read the object from slot 1 and the assigned value from slot 3.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.USpinModel obj = (Zero.UI.USpinModel)o;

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

		// The value is fetched as a Unity object of type Transform.
		obj.target = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_speed(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.USpinModel obj = (Zero.UI.USpinModel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
		
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

		// Lua numbers arrive as double and are narrowed to float, so a value such as 0.1 is stored
		// as its nearest float.
		obj.speed = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mTrans(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.USpinModel obj = (Zero.UI.USpinModel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
		
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mTrans");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index mTrans on a nil value");
			}
		}

		obj.mTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		// Exactly two stack values are expected: the component as self, then the PointerEventData.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Self is fetched as a Unity object here, whereas the field accessors use GetLuaObject.
		Zero.UI.USpinModel obj = (Zero.UI.USpinModel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Zero.UI.USpinModel");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        // Both sides are viewed as UnityEngine.Object, so the comparison goes through Unity's
        // overloaded == operator rather than plain reference equality. As a result, a destroyed
        // component compares equal to a Unity null.
        LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
        return 1;
    }
}
