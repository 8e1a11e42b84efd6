/*
 * Exposes the AStarPathManager pathfinding class to Lua scripts through LuaInterface. Register
 * builds tables of method and field callbacks and hands them to LuaScriptMgr.RegisterLib under the
 * full type name. Each callback reads its arguments from the Lua stack by position, calls the
 * matching C# member, pushes any result and returns how many values it pushed. Instance methods
 * expect the manager object at stack index 1, so Lua must pass the object as the first argument.
 * Static members read their arguments from index 1. No constructor is exposed, so Lua reaches the
 * object through the read-only Instance field.
 */
using System;
using LuaInterface;
using Pathfinding;

public class Zero_ZeroEngine_Game_AStarPathManagerWrap
{
	public Zero_ZeroEngine_Game_AStarPathManagerWrap()
	{
	}

	/// <summary>
	/// Cached once and returned by GetClassType, so Lua can obtain the System.Type without
	/// reflection on every call.
	/// </summary>
	private static Type classType = typeof(Zero.ZeroEngine.Game.AStarPathManager);

	public static void Register(IntPtr L)
	{
		// The string names are the keys Lua uses, so renaming an entry here changes the
		// script-facing API even if the C# method keeps its name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("DestroyAddClear", DestroyAddClear),
			new LuaMethod("Init", Init),
			new LuaMethod("Destroy", Destroy),
			new LuaMethod("IsGraphReady", IsGraphReady),
			new LuaMethod("SetGraphNone", SetGraphNone),
			new LuaMethod("SetGraphData", SetGraphData),
			new LuaMethod("StarPath", StarPath),
			new LuaMethod("GetOnGroundPos", GetOnGroundPos),
			new LuaMethod("IsWalkable", IsWalkable),
			new LuaMethod("GetNearestPos", GetNearestPos),
			new LuaMethod("GetWalkablePos", GetWalkablePos),
			new LuaMethod("FindAround", FindAround),
			new LuaMethod("FindRangeAround", FindRangeAround),
			new LuaMethod("GetLineWalkPos", GetLineWalkPos),
			new LuaMethod("FindDest", FindDest),
			new LuaMethod("HasLineBlock", HasLineBlock),
			new LuaMethod("GetLineHitPos", GetLineHitPos),
			new LuaMethod("New", _CreateZero_ZeroEngine_Game_AStarPathManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter. Instance gets a null setter, which leaves it
		// read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("GroundLayerMask", get_GroundLayerMask, set_GroundLayerMask),
			new LuaField("DefaultHightMask", get_DefaultHightMask, set_DefaultHightMask),
			new LuaField("Instance", get_Instance, null),
		};

		// The last argument, typeof(object), is passed as the base type for the registered
		// library.
		LuaScriptMgr.RegisterLib(L, "Zero.ZeroEngine.Game.AStarPathManager", typeof(Zero.ZeroEngine.Game.AStarPathManager), regs, fields, typeof(object));
	}

	/// <summary>
	/// Bound to "New". It raises a Lua error instead of building an object, so scripts must use
	/// Instance. The return 0 after luaL_error is never reached in practice, because the error
	/// unwinds the Lua call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateZero_ZeroEngine_Game_AStarPathManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Zero.ZeroEngine.Game.AStarPathManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GroundLayerMask(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.ZeroEngine.Game.AStarPathManager.GroundLayerMask);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultHightMask(IntPtr L)
	{
		// DefaultHightMask is a LayerMask struct, so it goes through PushValue rather than the
		// Push overload that the int GroundLayerMask uses.
		LuaScriptMgr.PushValue(L, Zero.ZeroEngine.Game.AStarPathManager.DefaultHightMask);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, Zero.ZeroEngine.Game.AStarPathManager.Instance);
		return 1;
	}

	/// <summary>
	/// Setters take the new value from stack index 3, the slot after the two values that come
	/// before it in a field assignment. The double is cast to int, so the fraction is truncated
	/// toward zero: 5.9 becomes 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GroundLayerMask(IntPtr L)
	{
		Zero.ZeroEngine.Game.AStarPathManager.GroundLayerMask = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DefaultHightMask(IntPtr L)
	{
		// The cast unboxes, so the value at index 3 must be a LayerMask object held by Lua. A
		// plain number there fails the cast.
		Zero.ZeroEngine.Game.AStarPathManager.DefaultHightMask = (UnityEngine.LayerMask)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.LayerMask));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyAddClear(IntPtr L)
	{
		// Static call with no self argument, so Lua must pass exactly zero arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Zero.ZeroEngine.Game.AStarPathManager.DestroyAddClear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Index 1 must hold the AStarPathManager userdata. The type-name string is passed along
		// with it for the check GetNetObjectSelf performs.
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		obj.Destroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGraphReady(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		bool o = obj.IsGraphReady();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGraphNone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		obj.SetGraphNone();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGraphData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		// Converts a Lua array of numbers into a byte array, one number per byte, before handing
		// the graph data to the manager.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		obj.SetGraphData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StarPath(IntPtr L)
	{
		// Expects six values: self, Seeker, start position, end position, callback and an int.
		LuaScriptMgr.CheckArgsCount(L, 6);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		Seeker arg0 = (Seeker)LuaScriptMgr.GetUnityObject(L, 2, typeof(Seeker));
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
		Zero.ZeroEngine.Game.AStarPathManager.OnPathVectorDelegate arg3 = null;
		LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

		// A callback that is not a Lua function is taken as an existing .NET OnPathVectorDelegate,
		// and may be null if nothing was passed.
		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (Zero.ZeroEngine.Game.AStarPathManager.OnPathVectorDelegate)LuaScriptMgr.GetNetObject(L, 5, typeof(Zero.ZeroEngine.Game.AStarPathManager.OnPathVectorDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);

			// Wraps the Lua function in a delegate that captures L and func from this call. When
			// the manager invokes it, it pushes the Vector3 list as an object and the int, then
			// calls the Lua function with those 2 arguments.
			arg3 = (System.Collections.Generic.List<UnityEngine.Vector3> param0, int param1) =>
			{
				// BeginPCall returns the stack top. EndPCall uses it to restore the stack, so
				// repeated path callbacks do not leave values behind.
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		// Truncated to int like the setters, so 2.7 becomes 2.
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		// The list returned now is pushed to Lua right away. Any later result reaches Lua only
		// through the callback.
		System.Collections.Generic.List<UnityEngine.Vector3> o = obj.StarPath(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOnGroundPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetOnGroundPos is static, so the position sits at index 1 and only one argument is
		// allowed.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 o = Zero.ZeroEngine.Game.AStarPathManager.GetOnGroundPos(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsWalkable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		bool o = obj.IsWalkable(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNearestPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 o = obj.GetNearestPos(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWalkablePos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 o = obj.GetWalkablePos(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindAround(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// The Lua number is a double, narrowed to float here, so very precise values lose digits.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Vector3 o = obj.FindAround(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindRangeAround(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		// The third value is narrowed to float, the same way as in FindAround.
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		UnityEngine.Vector3 o = obj.FindRangeAround(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLineWalkPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Vector3 o = obj.GetLineWalkPos(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindDest(IntPtr L)
	{
		// Five values: self, two positions and two numbers, each number narrowed to float.
		LuaScriptMgr.CheckArgsCount(L, 5);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		UnityEngine.Vector3 o = obj.FindDest(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasLineBlock(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		// Returns a Lua boolean. The two positions are passed through unchanged.
		bool o = obj.HasLineBlock(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLineHitPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.ZeroEngine.Game.AStarPathManager obj = (Zero.ZeroEngine.Game.AStarPathManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Game.AStarPathManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		// The resulting Vector3 is pushed by value, so Lua receives a copy and changes to it do
		// not reach C#.
		UnityEngine.Vector3 o = obj.GetLineHitPos(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
