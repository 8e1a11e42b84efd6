/*
 * Exposes the Unity component ETCBase to Lua through LuaInterface. Register builds one table of
 * method callbacks and one table of getter/setter pairs, then hands both to
 * LuaScriptMgr.RegisterLib under the Lua name "ETCBase", with MonoBehaviour as the base type.
 * Every callback takes the Lua state pointer, reads its arguments from the Lua stack, and returns
 * the number of values it pushed back. Field getters find the instance at stack slot 1 and push
 * one value. Setters find it at slot 1 and read the new value from slot 3. Script code cannot
 * create instances, because "New" only raises a Lua error.
 */
using System;
using LuaInterface;

public class ETCBaseWrap
{
	/// <summary>
	/// Cached Type handed back by GetClassType; it is the same type that Register passes to
	/// RegisterLib.
	/// </summary>
	private static Type classType = typeof(ETCBase);

	/// <summary>
	/// Must run against a Lua state before any script uses ETCBase. The strings in both tables are
	/// the keys scripts index by, so renaming a string changes the script-facing API even though
	/// the C# member stays the same.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with a static callback. "New" is bound to
		// _CreateETCBase, and "__eq" is bound to Lua_Eq, so a Lua == between two wrapped values
		// runs that method instead of a plain reference comparison.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnEnable", new LuaCSFunction(ETCBaseWrap.OnEnable)),
			new LuaMethod("Update", new LuaCSFunction(ETCBaseWrap.Update)),
			new LuaMethod("FixedUpdate", new LuaCSFunction(ETCBaseWrap.FixedUpdate)),
			new LuaMethod("SetVisible", new LuaCSFunction(ETCBaseWrap.SetVisible)),
			new LuaMethod("SetActivated", new LuaCSFunction(ETCBaseWrap.SetActivated)),
			new LuaMethod("SetAnchorPosition", new LuaCSFunction(ETCBaseWrap.SetAnchorPosition)),
			new LuaMethod("New", new LuaCSFunction(ETCBaseWrap._CreateETCBase)),
			new LuaMethod("GetClassType", new LuaCSFunction(ETCBaseWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(ETCBaseWrap.Lua_Eq))
		};

		// Each entry supplies a getter and a setter, so all twenty fields are both readable and
		// writable from Lua. Every Lua name matches the C# member spelling exactly, including
		// anchorOffet, so a rename must be made on both sides together.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("pointId", new LuaCSFunction(ETCBaseWrap.get_pointId), new LuaCSFunction(ETCBaseWrap.set_pointId)),
			new LuaField("enableKeySimulation", new LuaCSFunction(ETCBaseWrap.get_enableKeySimulation), new LuaCSFunction(ETCBaseWrap.set_enableKeySimulation)),
			new LuaField("allowSimulationStandalone", new LuaCSFunction(ETCBaseWrap.get_allowSimulationStandalone), new LuaCSFunction(ETCBaseWrap.set_allowSimulationStandalone)),
			new LuaField("dPadAxisCount", new LuaCSFunction(ETCBaseWrap.get_dPadAxisCount), new LuaCSFunction(ETCBaseWrap.set_dPadAxisCount)),
			new LuaField("useFixedUpdate", new LuaCSFunction(ETCBaseWrap.get_useFixedUpdate), new LuaCSFunction(ETCBaseWrap.set_useFixedUpdate)),
			new LuaField("isOnDrag", new LuaCSFunction(ETCBaseWrap.get_isOnDrag), new LuaCSFunction(ETCBaseWrap.set_isOnDrag)),
			new LuaField("isSwipeIn", new LuaCSFunction(ETCBaseWrap.get_isSwipeIn), new LuaCSFunction(ETCBaseWrap.set_isSwipeIn)),
			new LuaField("isSwipeOut", new LuaCSFunction(ETCBaseWrap.get_isSwipeOut), new LuaCSFunction(ETCBaseWrap.set_isSwipeOut)),
			new LuaField("showPSInspector", new LuaCSFunction(ETCBaseWrap.get_showPSInspector), new LuaCSFunction(ETCBaseWrap.set_showPSInspector)),
			new LuaField("showSpriteInspector", new LuaCSFunction(ETCBaseWrap.get_showSpriteInspector), new LuaCSFunction(ETCBaseWrap.set_showSpriteInspector)),
			new LuaField("showEventInspector", new LuaCSFunction(ETCBaseWrap.get_showEventInspector), new LuaCSFunction(ETCBaseWrap.set_showEventInspector)),
			new LuaField("showBehaviourInspector", new LuaCSFunction(ETCBaseWrap.get_showBehaviourInspector), new LuaCSFunction(ETCBaseWrap.set_showBehaviourInspector)),
			new LuaField("showAxesInspector", new LuaCSFunction(ETCBaseWrap.get_showAxesInspector), new LuaCSFunction(ETCBaseWrap.set_showAxesInspector)),
			new LuaField("showTouchEventInspector", new LuaCSFunction(ETCBaseWrap.get_showTouchEventInspector), new LuaCSFunction(ETCBaseWrap.set_showTouchEventInspector)),
			new LuaField("showDownEventInspector", new LuaCSFunction(ETCBaseWrap.get_showDownEventInspector), new LuaCSFunction(ETCBaseWrap.set_showDownEventInspector)),
			new LuaField("showPressEventInspector", new LuaCSFunction(ETCBaseWrap.get_showPressEventInspector), new LuaCSFunction(ETCBaseWrap.set_showPressEventInspector)),
			new LuaField("anchor", new LuaCSFunction(ETCBaseWrap.get_anchor), new LuaCSFunction(ETCBaseWrap.set_anchor)),
			new LuaField("anchorOffet", new LuaCSFunction(ETCBaseWrap.get_anchorOffet), new LuaCSFunction(ETCBaseWrap.set_anchorOffet)),
			new LuaField("visible", new LuaCSFunction(ETCBaseWrap.get_visible), new LuaCSFunction(ETCBaseWrap.set_visible)),
			new LuaField("activated", new LuaCSFunction(ETCBaseWrap.get_activated), new LuaCSFunction(ETCBaseWrap.set_activated))
		};

		// The string "ETCBase" is the library name scripts see; the tables and the two Type
		// arguments travel together in this single call.
		LuaScriptMgr.RegisterLib(L, "ETCBase", typeof(ETCBase), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to the Lua name "New". luaL_error raises a Lua error carrying this message, so a
	/// script calling ETCBase.New() fails at that point; the return 0 only satisfies the delegate
	/// signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateETCBase(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ETCBase class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes exactly one value, the cached classType, and reports 1 so Lua receives that single
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Shared getter shape: slot 1 holds the receiver, and GetLuaObject maps it back to the C#
	/// object. A null result means no wrapped instance was found there, and the message is chosen
	/// by the Lua type of slot 1. After the checks, one value is pushed and 1 is returned as the
	/// result count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pointId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast, not "as": if slot 1 maps to an object of some other C# type, this line
		// throws InvalidCastException and never reaches the null checks below.
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			// Example: reading the field on a plain Lua table such as {} gives "unknown member
			// name pointId", while reading it on nil, a number or a string gives "attempt to index
			// pointId on a nil value".
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name pointId");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index pointId on a nil value");
			}
		}
		
		// pointId goes to Lua as a number; its setter reads it back with GetNumber and an Int32
		// cast.
		LuaScriptMgr.Push(L, ETCBase.pointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enableKeySimulation(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name enableKeySimulation");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index enableKeySimulation on a nil value");
			}
		}
		
		// Pushed as a Lua boolean; set_enableKeySimulation reads it back with GetBoolean.
		LuaScriptMgr.Push(L, ETCBase.enableKeySimulation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_allowSimulationStandalone(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name allowSimulationStandalone");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index allowSimulationStandalone on a nil value");
			}
		}
		
		// Boolean field, pushed the same way as enableKeySimulation.
		LuaScriptMgr.Push(L, ETCBase.allowSimulationStandalone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dPadAxisCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name dPadAxisCount");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index dPadAxisCount on a nil value");
			}
		}
		
		// The cast to Enum selects the Push overload for enum values. The matching setter expects
		// the same ETCBase.DPadAxis type back through GetNetObject, so a value read here can be
		// written back unchanged.
		LuaScriptMgr.Push(L, (Enum)ETCBase.dPadAxisCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_useFixedUpdate(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name useFixedUpdate");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index useFixedUpdate on a nil value");
			}
		}
		
		// Reports the stored flag only; reading it runs neither Update nor FixedUpdate.
		LuaScriptMgr.Push(L, ETCBase.useFixedUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isOnDrag(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name isOnDrag");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index isOnDrag on a nil value");
			}
		}
		
		// Pushes the current drag flag as it stands at the moment of the call; Lua gets a boolean,
		// not a live link to the field.
		LuaScriptMgr.Push(L, ETCBase.isOnDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isSwipeIn(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name isSwipeIn");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index isSwipeIn on a nil value");
			}
		}
		
		// Swipe-in flag, pushed as a boolean with the same receiver checks as the other getters.
		LuaScriptMgr.Push(L, ETCBase.isSwipeIn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isSwipeOut(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name isSwipeOut");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index isSwipeOut on a nil value");
			}
		}
		
		// Swipe-out flag, pushed as a boolean.
		LuaScriptMgr.Push(L, ETCBase.isSwipeOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showPSInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name showPSInspector");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index showPSInspector on a nil value");
			}
		}
		
		// The show*Inspector getters from here through showPressEventInspector differ only in
		// which boolean field they read and in the member name inside their error strings.
		LuaScriptMgr.Push(L, ETCBase.showPSInspector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showSpriteInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name showSpriteInspector");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index showSpriteInspector on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, ETCBase.showSpriteInspector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showEventInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name showEventInspector");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index showEventInspector on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, ETCBase.showEventInspector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showBehaviourInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name showBehaviourInspector");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index showBehaviourInspector on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, ETCBase.showBehaviourInspector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showAxesInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name showAxesInspector");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index showAxesInspector on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, ETCBase.showAxesInspector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showTouchEventInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name showTouchEventInspector");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index showTouchEventInspector on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, ETCBase.showTouchEventInspector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showDownEventInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name showDownEventInspector");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index showDownEventInspector on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, ETCBase.showDownEventInspector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showPressEventInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name showPressEventInspector");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index showPressEventInspector on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, ETCBase.showPressEventInspector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_anchor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name anchor");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
			}
		}
		
		// Same Enum cast as dPadAxisCount; set_anchor expects an ETCBase.RectAnchor value back.
		LuaScriptMgr.Push(L, (Enum)ETCBase.anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_anchorOffet(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name anchorOffet");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index anchorOffet on a nil value");
			}
		}
		
		// Pushed with the Push overload matching the field's type; set_anchorOffet fills this
		// field from GetVector2, so scripts write it as a two-component vector.
		LuaScriptMgr.Push(L, ETCBase.anchorOffet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_visible(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name visible");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index visible on a nil value");
			}
		}
		
		// Reads the field only; it does not call SetVisible, which is a separate registered
		// method.
		LuaScriptMgr.Push(L, ETCBase.visible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_activated(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) 
			{
				LuaDLL.luaL_error(L, "unknown member name activated");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index activated on a nil value");
			}
		}
		
		// Reads the activated field without calling SetActivated.
		LuaScriptMgr.Push(L, ETCBase.activated);
		return 1;
	}

	/// <summary>
	/// Shared setter shape: the receiver checks match the getters exactly, and the new value is
	/// read from slot 3, after the receiver in slot 1 and the member key in slot 2, following Lua's
	/// __newindex argument order. Nothing is pushed, so each setter returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pointId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pointId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pointId on a nil value");
			}
		}
		
		// The explicit Int32 cast drops any fractional part of the number read from slot 3; for
		// example, assigning 2.9 from Lua stores 2.
		ETCBase.pointId = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enableKeySimulation(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enableKeySimulation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enableKeySimulation on a nil value");
			}
		}
		
		// GetBoolean converts slot 3 into the C# bool that is stored in the field.
		ETCBase.enableKeySimulation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_allowSimulationStandalone(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowSimulationStandalone");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowSimulationStandalone on a nil value");
			}
		}
		
		// Stores the boolean from slot 3; no other member is touched.
		ETCBase.allowSimulationStandalone = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dPadAxisCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dPadAxisCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dPadAxisCount on a nil value");
			}
		}
		
		// GetNetObject is asked for the DPadAxis type and its result is unboxed to that enum. If
		// it returns null, the unboxing throws instead of storing a value.
		ETCBase.dPadAxisCount = (ETCBase.DPadAxis)LuaScriptMgr.GetNetObject(L, 3, typeof(ETCBase.DPadAxis));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_useFixedUpdate(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useFixedUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useFixedUpdate on a nil value");
			}
		}
		
		// Only the flag changes here; whichever code consults useFixedUpdate sees the new value on
		// its next read.
		ETCBase.useFixedUpdate = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isOnDrag(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOnDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOnDrag on a nil value");
			}
		}
		
		// Writes the drag flag directly from Lua, with no check against the component's own state.
		ETCBase.isOnDrag = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isSwipeIn(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isSwipeIn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isSwipeIn on a nil value");
			}
		}
		
		// Same boolean assignment pattern, applied to isSwipeIn.
		ETCBase.isSwipeIn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isSwipeOut(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isSwipeOut");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isSwipeOut on a nil value");
			}
		}
		
		// Same boolean assignment pattern, applied to isSwipeOut.
		ETCBase.isSwipeOut = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showPSInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showPSInspector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showPSInspector on a nil value");
			}
		}
		
		// The show*Inspector setters that follow each write one boolean field from slot 3 and
		// differ only in that field and in the member name inside their error strings.
		ETCBase.showPSInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showSpriteInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showSpriteInspector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showSpriteInspector on a nil value");
			}
		}
		
		ETCBase.showSpriteInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showEventInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showEventInspector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showEventInspector on a nil value");
			}
		}
		
		ETCBase.showEventInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showBehaviourInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showBehaviourInspector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showBehaviourInspector on a nil value");
			}
		}
		
		ETCBase.showBehaviourInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showAxesInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showAxesInspector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showAxesInspector on a nil value");
			}
		}
		
		ETCBase.showAxesInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showTouchEventInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showTouchEventInspector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showTouchEventInspector on a nil value");
			}
		}
		
		ETCBase.showTouchEventInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showDownEventInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showDownEventInspector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showDownEventInspector on a nil value");
			}
		}
		
		ETCBase.showDownEventInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showPressEventInspector(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showPressEventInspector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showPressEventInspector on a nil value");
			}
		}
		
		ETCBase.showPressEventInspector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_anchor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
			}
		}
		
		// Like dPadAxisCount: the value at slot 3 is fetched as ETCBase.RectAnchor and unboxed. A
		// null result throws.
		ETCBase.anchor = (ETCBase.RectAnchor)LuaScriptMgr.GetNetObject(L, 3, typeof(ETCBase.RectAnchor));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_anchorOffet(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchorOffet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchorOffet on a nil value");
			}
		}
		
		// GetVector2 reads slot 3 as a two-component vector, and that value becomes the new
		// offset.
		ETCBase.anchorOffet = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_visible(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name visible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index visible on a nil value");
			}
		}
		
		// Assigns the field directly. SetVisible is a separate registered method and is not
		// invoked here, so anything it does happens only when a script calls it.
		ETCBase.visible = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_activated(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ETCBase ETCBase = (ETCBase)obj;
		
		if (ETCBase == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name activated");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index activated on a nil value");
			}
		}
		
		// Assigns the field directly. SetActivated is not called from this setter.
		ETCBase.activated = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Method wrapper shape: CheckArgsCount(L, 1) requires exactly one argument, the receiver, so
	/// scripts call obj:OnEnable() with colon syntax and no extra values. GetUnityObjectSelf
	/// fetches slot 1 as a Unity object, using "ETCBase" as the type name. This call runs the
	/// component method directly from script, apart from any invocation by Unity itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCBase ETCBase = (ETCBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ETCBase");
		ETCBase.OnEnable();
		return 0;
	}

	/// <summary>
	/// Runs one Update call on demand. Any extra argument fails the count check before the instance
	/// is fetched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCBase ETCBase = (ETCBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ETCBase");
		ETCBase.Update();
		return 0;
	}

	/// <summary>
	/// Same single-receiver pattern as Update, but it invokes FixedUpdate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FixedUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCBase ETCBase = (ETCBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ETCBase");
		ETCBase.FixedUpdate();
		return 0;
	}

	/// <summary>
	/// Takes no visibility argument from Lua, because the count check allows only the receiver. The
	/// call acts on the component's current state, which a script can first change through the
	/// visible field setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCBase ETCBase = (ETCBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ETCBase");
		ETCBase.SetVisible();
		return 0;
	}

	/// <summary>
	/// Like SetVisible, it takes only the receiver. A script would set the activated field through
	/// its setter before calling this.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetActivated(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCBase ETCBase = (ETCBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ETCBase");
		ETCBase.SetActivated();
		return 0;
	}

	/// <summary>
	/// Only the receiver is accepted; to change the anchor inputs, a script writes the anchor and
	/// anchorOffet fields through their setters before calling this.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAnchorPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ETCBase ETCBase = (ETCBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ETCBase");
		ETCBase.SetAnchorPosition();
		return 0;
	}

	/// <summary>
	/// Backs the "__eq" metamethod and requires exactly two operands. Each operand is converted
	/// with "as", so any value that is not a UnityEngine.Object becomes null. The == used is
	/// UnityEngine.Object's overload, which also counts a destroyed object as equal to null.
	/// Example: two non-Unity values both become null and compare true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		// Pushes the comparison result as one boolean and returns 1 so Lua receives it as the ==
		// result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
