/*
 * Exposes Zero.Game.AI.AIUtil.WriteUtil to Lua so scripts can emit typed values through it. New
 * wraps a System.IO.BinaryWriter supplied from Lua, and AIUtil's NewWriterByFile is another source
 * of instances. Each WriteX callback expects the instance as self in slot 1 and the value in slot
 * 2. It converts the value to the parameter type, calls the WriteUtil method of the same name and
 * pushes nothing back. BaseStream can be read but has no setter callback.
 */
using System;
using LuaInterface;

public class Zero_Game_AI_AIUtil_WriteUtilWrap
{
	public Zero_Game_AI_AIUtil_WriteUtilWrap()
    {
    }

	private static Type classType = typeof(Zero.Game.AI.AIUtil.WriteUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("WriteInt", WriteInt),
			new LuaMethod("WriteSingle", WriteSingle),
			new LuaMethod("WriteDouble", WriteDouble),
			new LuaMethod("WriteBool", WriteBool),
			new LuaMethod("WriteString", WriteString),
			new LuaMethod("WriteByte", WriteByte),
			new LuaMethod("WriteLong", WriteLong),
			new LuaMethod("WriteChar", WriteChar),
			new LuaMethod("WriteVector3", WriteVector3),
			new LuaMethod("WriteColor", WriteColor),
			new LuaMethod("New", _CreateZero_Game_AI_AIUtil_WriteUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("BaseStream", get_BaseStream, null),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.AI.AIUtil.WriteUtil", typeof(Zero.Game.AI.AIUtil.WriteUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_AI_AIUtil_WriteUtil(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a single BinaryWriter argument is accepted. Because New is called with dot syntax,
		// that argument is in slot 1.
		if (count == 1)
		{
			System.IO.BinaryWriter arg0 = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObject(L, 1, typeof(System.IO.BinaryWriter));
			Zero.Game.AI.AIUtil.WriteUtil obj = new Zero.Game.AI.AIUtil.WriteUtil(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.AI.AIUtil.WriteUtil.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BaseStream(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 is reported as an unknown member. Any other value, nil included,
			// is reported as indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BaseStream");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BaseStream on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.BaseStream);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteInt(IntPtr L)
	{
		// The count of 2 covers self plus the value, so w:WriteInt(5) passes while w:WriteInt() or
		// w:WriteInt(5, 6) does not. Every Write callback below checks the same count.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		// The cast to Int32 drops any fraction toward zero, so 5.8 is written as 5 and -5.8 as -5.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteInt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteSingle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		// Narrowing to float rounds to the nearest single-precision value, so 0.1 is written as
		// about 0.100000001 and digits beyond roughly seven significant places are lost.
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteSingle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteDouble(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.WriteBool(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.WriteString(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteByte(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		// Fractions are truncated, so 200.6 is written as 200. Numbers outside 0 to 255 give an
		// unspecified byte under C#'s unchecked conversion from floating point.
		System.Byte arg0 = (byte)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteByte(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		// Fractions are truncated, so 9.99 is written as 9. Whole numbers survive only while
		// GetNumber's floating-point result holds them exactly.
		System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteLong(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteChar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		// The number is taken as a UTF-16 code unit, so 65.7 is truncated to 65 and written as the
		// char with that code.
		System.Char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteChar(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteVector3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		// Slot 2 must hold a value that GetVector3 can read as a Vector3. WriteColor reads its
		// slot 2 the same way through GetColor.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.WriteVector3(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.AI.AIUtil.WriteUtil obj = (Zero.Game.AI.AIUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.WriteUtil");
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 2);
		obj.WriteColor(arg0);
		return 0;
	}
}
