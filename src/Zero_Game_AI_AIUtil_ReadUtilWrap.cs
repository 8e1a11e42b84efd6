/*
 * Exposes Zero.Game.AI.AIUtil.ReadUtil to Lua so scripts can pull typed values from it one call at
 * a time. New wraps a System.IO.BinaryReader passed in from Lua. AIUtil's NewReaderByFile and
 * NewReaderByBytes, bound in their own wrapper, are another source of instances. Each ReadX
 * callback takes the instance as self in stack slot 1, calls the ReadUtil method of the same name
 * and pushes its result, so it always returns one value. BaseStream has a getter and a null
 * setter, so Lua can read it but no callback exists for assigning it.
 */
using System;
using LuaInterface;

public class Zero_Game_AI_AIUtil_ReadUtilWrap
{
	public Zero_Game_AI_AIUtil_ReadUtilWrap()
    {
    }

	private static Type classType = typeof(Zero.Game.AI.AIUtil.ReadUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ReadInt", ReadInt),
			new LuaMethod("ReadSingle", ReadSingle),
			new LuaMethod("ReadDouble", ReadDouble),
			new LuaMethod("ReadBool", ReadBool),
			new LuaMethod("ReadString", ReadString),
			new LuaMethod("ReadByte", ReadByte),
			new LuaMethod("ReadLong", ReadLong),
			new LuaMethod("ReadChar", ReadChar),
			new LuaMethod("ReadVector3", ReadVector3),
			new LuaMethod("ReadColor", ReadColor),
			new LuaMethod("New", _CreateZero_Game_AI_AIUtil_ReadUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("BaseStream", get_BaseStream, null),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.AI.AIUtil.ReadUtil", typeof(Zero.Game.AI.AIUtil.ReadUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_AI_AIUtil_ReadUtil(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New is called with dot syntax, so the BinaryReader sits in slot 1 with no self before
		// it. Any other argument count raises a Lua error.
		if (count == 1)
		{
			System.IO.BinaryReader arg0 = (System.IO.BinaryReader)LuaScriptMgr.GetNetObject(L, 1, typeof(System.IO.BinaryReader));
			Zero.Game.AI.AIUtil.ReadUtil obj = new Zero.Game.AI.AIUtil.ReadUtil(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.AI.AIUtil.ReadUtil.New");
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
		// Slot 1 holds the value being indexed. A non-null object of another type fails the cast
		// below with InvalidCastException before the null check runs.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)o;

		// Null means slot 1 held no ReadUtil, and the error message depends on what was indexed
		// instead.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A plain table in slot 1 is reported as an unknown member. Any other value, nil
			// included, is reported as indexing a nil value.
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
	static int ReadInt(IntPtr L)
	{
		// The count of 1 is self alone. r:ReadInt() passes the check, but r.ReadInt() supplies no
		// arguments and does not. Every Read callback below uses this count and takes self from
		// slot 1 the same way.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf is given the type name to check slot 1 against, and its result is cast
		// to ReadUtil.
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		System.Int32 o = obj.ReadInt();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadSingle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		System.Single o = obj.ReadSingle();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		System.Double o = obj.ReadDouble();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		System.Boolean o = obj.ReadBool();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		System.String o = obj.ReadString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadByte(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		System.Byte o = obj.ReadByte();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		System.Int64 o = obj.ReadLong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadChar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		System.Char o = obj.ReadChar();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadVector3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		UnityEngine.Vector3 o = obj.ReadVector3();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.AI.AIUtil.ReadUtil obj = (Zero.Game.AI.AIUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.AI.AIUtil.ReadUtil");
		UnityEngine.Color o = obj.ReadColor();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
