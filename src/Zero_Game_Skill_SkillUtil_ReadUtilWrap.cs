/*
 * Makes ReadUtil usable from Lua scripts. Register pairs each script-visible name with a callback
 * and adds a BaseStream field, then passes both lists to LuaScriptMgr.RegisterLib under the type's
 * full name. Scripts first call New with a BinaryReader to get an instance. Each Read callback
 * then takes that instance from stack slot 1, calls the matching ReadUtil method once and pushes
 * the result back as a single Lua return value. None of the callbacks keeps state of its own, so
 * all reading state lives in the ReadUtil object the script holds.
 */
using System;
using LuaInterface;

public class Zero_Game_Skill_SkillUtil_ReadUtilWrap 
{
	public Zero_Game_Skill_SkillUtil_ReadUtilWrap()
	{}

	/// <summary>
	/// Cached once per class and pushed unchanged by GetClassType, so scripts receive the
	/// System.Type object itself rather than a name.
	/// </summary>
	private static System.Type classType = typeof(Zero.Game.Skill.SkillUtil.ReadUtil);
	public static void Register(System.IntPtr L)
	{
		// These strings are the exact names Lua code calls. New and GetClassType sit beside the
		// instance methods, so they are reached through the same registered table.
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
			new LuaMethod("New", _CreateZero_Game_Skill_SkillUtil_ReadUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A getter with a null setter, so scripts can read BaseStream through this wrapper but no
		// assignment path is registered.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("BaseStream", get_BaseStream, null),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Skill.SkillUtil.ReadUtil", typeof(Zero.Game.Skill.SkillUtil.ReadUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Skill_SkillUtil_ReadUtil(IntPtr L)
	{
		// New accepts exactly one argument, the BinaryReader. Any other count, including a call
		// with no arguments, ends in the Lua error below instead of a constructor call.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// GetNetObject converts slot 1 to the requested .NET type. The reader is handed
			// straight to the ReadUtil constructor.
			System.IO.BinaryReader arg0 = (System.IO.BinaryReader)LuaScriptMgr.GetNetObject(L, 1, typeof(System.IO.BinaryReader));
			Zero.Game.Skill.SkillUtil.ReadUtil obj = new Zero.Game.Skill.SkillUtil.ReadUtil(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Skill.SkillUtil.ReadUtil.New");
		}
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
		// Slot 1 holds the object the field was indexed on. If it isn't a ReadUtil, the null check
		// picks the message: a plain Lua table reports an unknown member, and anything else, such
		// as nil, reports indexing a nil value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   return LuaDLL.luaL_error(L, "unknown member name BaseStream");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index BaseStream on a nil value");
			}
		}		
		LuaScriptMgr.PushObject(L, obj.BaseStream);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadInt(IntPtr L)
	{
		// Each Read callback is called as r:ReadInt(), so the instance is the only argument.
		// Exactly one stack value is required, and one value is returned.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		int o = obj.ReadInt();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadSingle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		float o = obj.ReadSingle();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		double o = obj.ReadDouble();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		bool o = obj.ReadBool();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		string o = obj.ReadString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadByte(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		byte o = obj.ReadByte();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		long o = obj.ReadLong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadChar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		char o = obj.ReadChar();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadVector3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		// Vector3 and Color results go through LuaScriptMgr.Push like the scalar results, one
		// pushed value per call.
		UnityEngine.Vector3 o = obj.ReadVector3();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Game.Skill.SkillUtil.ReadUtil obj = (Zero.Game.Skill.SkillUtil.ReadUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.ReadUtil");
		UnityEngine.Color o = obj.ReadColor();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
