/*
 * Exposes RenderData to Lua with a no-argument constructor, GetClassType, and four read-write
 * fields. Three fields are string paths and the fourth is the ModelCallBack delegate. Each getter
 * takes the object from stack slot 1 and pushes the field's value. Each setter takes the object
 * from slot 1 and the new value from slot 3. The callback setter accepts either an Action<ulong>
 * object or a Lua function; it wraps a Lua function in a C# closure, so C# code that invokes
 * ModelCallBack runs the script function.
 */
using System;
using LuaInterface;
using Zero.Game;

public class Zero_Game_RenderDataWrap
{
	/// <summary>
	/// Cached Type value returned to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(RenderData);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateZero_Game_RenderData),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field has both a getter and a setter, so Lua can read and assign all four.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ModelPath", get_ModelPath, set_ModelPath),
			new LuaField("MatPath", get_MatPath, set_MatPath),
			new LuaField("AnimPath", get_AnimPath, set_AnimPath),
			new LuaField("ModelCallBack", get_ModelCallBack, set_ModelCallBack),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.RenderData", typeof(RenderData), methods, fields, typeof(object));
	}

	/// <summary>
	/// Same rule as the other constructors: zero stack values creates and pushes a RenderData, and
	/// any argument raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_RenderData(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Zero.Game.RenderData obj = new Zero.Game.RenderData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.RenderData.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ModelPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.RenderData obj = (Zero.Game.RenderData)o;

		// A missing object in slot 1 is reported as an unknown member when slot 1 is a table, and
		// as a nil index otherwise.
		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ModelPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ModelPath on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ModelPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MatPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.RenderData obj = (Zero.Game.RenderData)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MatPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MatPath on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MatPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AnimPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.RenderData obj = (Zero.Game.RenderData)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AnimPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AnimPath on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.AnimPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ModelCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.RenderData obj = (Zero.Game.RenderData)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ModelCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ModelCallBack on a nil value");
			}
		}

		// The cast to Delegate picks the Push overload that takes a Delegate, so Lua receives the
		// callback object itself.
		LuaScriptMgr.Push(L, (Delegate)obj.ModelCallBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ModelPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.RenderData obj = (Zero.Game.RenderData)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ModelPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ModelPath on a nil value");
			}
		}

		// Setters read the assigned value from slot 3; slot 2 is never read in these callbacks.
		obj.ModelPath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MatPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.RenderData obj = (Zero.Game.RenderData)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MatPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MatPath on a nil value");
			}
		}

		obj.MatPath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AnimPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.RenderData obj = (Zero.Game.RenderData)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AnimPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AnimPath on a nil value");
			}
		}

		obj.AnimPath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ModelCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.RenderData obj = (Zero.Game.RenderData)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ModelCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ModelCallBack on a nil value");
			}
		}

		// The branch depends on the Lua type of the assigned value. A non-function is converted as
		// a .NET Action<ulong> object, so a delegate obtained earlier through the getter can be
		// assigned back.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			obj.ModelCallBack = (System.Action<System.UInt64>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.UInt64>));
		}
		else
		{
			// A Lua function is wrapped instead of stored directly.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The closure captures L and func, so it calls into the Lua state given to this
			// setter. For example, after rd.ModelCallBack = function(id) ... end, a C# call
			// ModelCallBack(42) runs that function with id 42.
			obj.ModelCallBack = (param0) =>
			{
				// BeginPCall records the stack top. PCall then runs with one argument, the pushed
				// ulong, and EndPCall receives the saved top, so each invocation is bracketed by
				// the same saved stack position.
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		return 0;
	}
}
