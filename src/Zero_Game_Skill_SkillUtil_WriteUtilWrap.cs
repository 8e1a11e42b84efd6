/*
 * Makes WriteUtil usable from Lua, mirroring the ReadUtil binding. Register maps names to
 * callbacks and adds a read-only BaseStream field. New wraps a BinaryWriter passed from Lua. Each
 * Write callback expects the instance in slot 1 and the value in slot 2, converts the Lua value to
 * the parameter type of the WriteUtil method, calls it and returns nothing to Lua. The numeric
 * conversions are plain C# casts of the double returned by LuaScriptMgr.GetNumber, so fractional
 * parts are truncated rather than rounded.
 */
using System;
using LuaInterface;

public class Zero_Game_Skill_SkillUtil_WriteUtilWrap 
{
	public Zero_Game_Skill_SkillUtil_WriteUtilWrap()
	{}

	private static System.Type classType = typeof(Zero.Game.Skill.SkillUtil.WriteUtil);
	public static void Register(System.IntPtr L)
	{
		// The Write names pair one to one with the Read names in the ReadUtil binding, and New and
		// GetClassType are exposed the same way.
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
			new LuaMethod("New", _CreateZero_Game_Skill_SkillUtil_WriteUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Registered with a getter only, so Lua code can inspect the underlying stream but has no
		// registered way to replace it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("BaseStream", get_BaseStream, null),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Skill.SkillUtil.WriteUtil", typeof(Zero.Game.Skill.SkillUtil.WriteUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_Game_Skill_SkillUtil_WriteUtil(IntPtr L)
	{
		// New needs exactly one argument, the BinaryWriter. Any other count goes to the Lua error
		// branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.IO.BinaryWriter arg0 = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObject(L, 1, typeof(System.IO.BinaryWriter));
			Zero.Game.Skill.SkillUtil.WriteUtil obj = new Zero.Game.Skill.SkillUtil.WriteUtil(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Skill.SkillUtil.WriteUtil.New");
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
		// The error branch tells a plain Lua table, reported as an unknown member, apart from
		// other values such as nil, reported as indexing a nil value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)o;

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
	static int WriteInt(IntPtr L)
	{
		// Every Write callback is called as w:WriteInt(5): two arguments, the instance and the
		// value. It returns 0 because nothing is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		// The cast truncates toward zero, so 3.9 writes 3 and -2.5 writes -2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteInt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteSingle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		// Narrowing the double to float keeps only float precision, so 0.1 is stored as the
		// nearest float value.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteSingle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteDouble(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		// GetBoolean reads slot 2 as a Lua boolean before it is passed on.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.WriteBool(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		// GetLuaString reads slot 2 as the string argument.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.WriteString(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteByte(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		// The fraction is dropped, so 200.7 writes the byte 200.
		byte arg0 = (byte)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteByte(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		// The number arrives as a double, which holds integers exactly only up to 2^53. Larger
		// integers are already approximate before this cast.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteLong(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteChar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		// The number is narrowed through ushort to a UTF-16 code unit: 65 becomes 'A', and 65.9
		// also becomes 'A' after truncation.
		char arg0 = (char)(ushort)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteChar(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteVector3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		// GetVector3 and GetColor convert the Lua value in slot 2 into the Unity struct the write
		// method takes.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.WriteVector3(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Game.Skill.SkillUtil.WriteUtil obj = (Zero.Game.Skill.SkillUtil.WriteUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Game.Skill.SkillUtil.WriteUtil");
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 2);
		obj.WriteColor(arg0);
		return 0;
	}
}
