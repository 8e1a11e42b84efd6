/*
 * Binds the BubbleController component, registered with MonoBehaviour as its base, for Lua. The
 * methods SetBubbleID, Birth and IsEnableEat check their argument count and fetch the target with
 * GetUnityObjectSelf. The field accessors for BubbleID, eatCD, center and radius instead fetch it
 * with GetLuaObject and read the assigned value from stack slot 3, following the index and
 * newindex convention; center and radius are read-only. New always raises an error, and __eq lets
 * scripts compare two controllers using Unity object equality.
 */
using LuaInterface;
using System;
using UnityEngine;
using MELRAVO.Game.Prop;

public class XG_Game_Prop_BubbleControllerWrap
{
	/// <summary>
	/// Cached type object returned by GetClassType.
	/// </summary>
	private static Type classType = typeof(BubbleController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetBubbleID", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.SetBubbleID)),
			new LuaMethod("Birth", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.Birth)),
			new LuaMethod("IsEnableEat", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.IsEnableEat)),
			new LuaMethod("New", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap._CreateXG_Game_Prop_BubbleController)),
			new LuaMethod("GetClassType", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.Lua_Eq))
		};
		// Each field pairs a getter with a setter. A null setter, as for center and radius, makes
		// the field read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("BubbleID", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.get_BubbleID), new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.set_BubbleID)),
			new LuaField("eatCD", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.get_eatCD), new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.set_eatCD)),
			new LuaField("center", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.get_center), null),
			new LuaField("radius", new LuaCSFunction(XG_Game_Prop_BubbleControllerWrap.get_radius), null)
		};
		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Prop.BubbleController", typeof(BubbleController), methods, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateXG_Game_Prop_BubbleController(IntPtr L)
	{
		// luaL_error raises a Lua error, so scripts cannot create this component through New.
		LuaDLL.luaL_error(L, "MELRAVO.Game.Prop.BubbleController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, XG_Game_Prop_BubbleControllerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BubbleID(IntPtr L)
	{
		// Slot 1 holds the receiver. The direct cast throws if slot 1 holds some other type, while
		// nil passes through as null.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleController bubbleController = (BubbleController)luaObject;
		if (bubbleController == null)
		{
			// Tells the two null cases apart. A Lua table in slot 1 means the name was not found
			// on a script table; anything else means the receiver was nil. luaL_error then raises
			// a Lua error with the matching message. All accessors in this file repeat this check.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BubbleID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BubbleID on a nil value");
			}
		}
		// Pushes the current value as the single result.
		LuaScriptMgr.Push(L, bubbleController.BubbleID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_eatCD(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleController bubbleController = (BubbleController)luaObject;
		if (bubbleController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name eatCD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index eatCD on a nil value");
			}
		}
		LuaScriptMgr.Push(L, bubbleController.eatCD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_center(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleController bubbleController = (BubbleController)luaObject;
		if (bubbleController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name center");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index center on a nil value");
			}
		}
		LuaScriptMgr.Push(L, bubbleController.center);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_radius(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleController bubbleController = (BubbleController)luaObject;
		if (bubbleController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
			}
		}
		LuaScriptMgr.Push(L, bubbleController.radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BubbleID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleController bubbleController = (BubbleController)luaObject;
		if (bubbleController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BubbleID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BubbleID on a nil value");
			}
		}
		// Slot 3 holds the assigned value, after the object in slot 1 and the key in slot 2. The
		// double is truncated to int, so 3.9 stores 3.
		bubbleController.BubbleID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_eatCD(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BubbleController bubbleController = (BubbleController)luaObject;
		if (bubbleController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name eatCD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index eatCD on a nil value");
			}
		}
		// The Lua number is narrowed from double to float before it is stored.
		bubbleController.eatCD = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBubbleID(IntPtr L)
	{
		// The count includes the object itself: bubble:SetBubbleID(5) passes two arguments.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BubbleController bubbleController = (BubbleController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Prop.BubbleController");
		int bubbleID = (int)LuaScriptMgr.GetNumber(L, 2);
		// Goes through the component's SetBubbleID method, whereas the BubbleID field setter above
		// writes the field directly.
		bubbleController.SetBubbleID(bubbleID);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Birth(IntPtr L)
	{
		// bubble:Birth() passes only the object, hence a count of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BubbleController bubbleController = (BubbleController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Prop.BubbleController");
		bubbleController.Birth();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsEnableEat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BubbleController bubbleController = (BubbleController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MELRAVO.Game.Prop.BubbleController");
		bool b = bubbleController.IsEnableEat();
		// Pushes the boolean as the single result.
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any argument that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, which also treats a destroyed object as equal
		// to null.
		bool b = x == y;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
