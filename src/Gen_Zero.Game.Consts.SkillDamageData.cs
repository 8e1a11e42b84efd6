/*
 * Lets Lua create and use SkillDamageData objects. Register binds a constructor, a type getter and
 * four fields, each field paired with a get and a set callback. Every accessor reads the target
 * object from stack slot 1 and raises a Lua error when that slot holds nothing usable. Each setter
 * writes the changed object back into slot 1.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_SkillDamageDataWrap
{
	public Zero_Game_Consts_SkillDamageDataWrap() {}

	/// <summary>
	/// This is cached once so that GetClassType can push the same Type on every call.
	/// </summary>
	private static Type classType = typeof(Zero.Game.Consts.SkillDamageData);

	public static void Register(IntPtr L)
	{
		// These are the callable entries: New builds an instance, and GetClassType returns its
		// Type.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateZero_Game_Consts_SkillDamageData),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field name that Lua indexes maps to a getter and a setter below, so renaming a
		// field means changing this table and the matching error strings.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("damage", get_damage, set_damage),
			new LuaField("isMiss", get_isMiss, set_isMiss),
			new LuaField("isCrit", get_isCrit, set_isCrit),
			new LuaField("buff_pass", get_buff_pass, set_buff_pass),
		};

		// The trailing null means no extra metatable entries are registered beyond the methods and
		// fields.
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.SkillDamageData", typeof(Zero.Game.Consts.SkillDamageData), methods, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateZero_Game_Consts_SkillDamageData(IntPtr L)
	{
		// New takes no arguments, so a call such as New(5) fails this check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Zero.Game.Consts.SkillDamageData	obj = new Zero.Game.Consts.SkillDamageData();
		// PushValue is used here, unlike the PushObject used for buff_pass.
		LuaScriptMgr.PushValue(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_damage(IntPtr L)
	{
		// Slot 1 holds the indexed object, and GetLuaObject returns null when the slot holds no
		// mapped object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// When slot 1 is a plain Lua table rather than a wrapped object, the error reports an
			// unknown member; otherwise the value is treated as nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name damage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index damage on a nil value");
			}
		}

		Zero.Game.Consts.SkillDamageData obj = (Zero.Game.Consts.SkillDamageData)o;
		// Returning 1 hands back the one pushed value, while setters return 0 because they leave
		// no results.
		LuaScriptMgr.Push(L, obj.damage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isMiss(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isMiss");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isMiss on a nil value");
			}
		}

		Zero.Game.Consts.SkillDamageData obj = (Zero.Game.Consts.SkillDamageData)o;
		LuaScriptMgr.Push(L, obj.isMiss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isCrit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isCrit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isCrit on a nil value");
			}
		}

		Zero.Game.Consts.SkillDamageData obj = (Zero.Game.Consts.SkillDamageData)o;
		LuaScriptMgr.Push(L, obj.isCrit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_buff_pass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name buff_pass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index buff_pass on a nil value");
			}
		}

		Zero.Game.Consts.SkillDamageData obj = (Zero.Game.Consts.SkillDamageData)o;
		// The list is pushed as an object reference rather than converted, so Lua code gets the
		// List<int> itself.
		LuaScriptMgr.PushObject(L, obj.buff_pass);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_damage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name damage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index damage on a nil value");
			}
		}

		Zero.Game.Consts.SkillDamageData obj = (Zero.Game.Consts.SkillDamageData)o;
		// The new value is at slot 3 because slot 2 holds the field name. GetNumber returns a
		// double that the cast truncates, so 7.9 stores 7.
		obj.damage = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// If SkillDamageData is a value type, the cast above unboxed a copy, and this write-back
		// is what makes the change reach the value held in slot 1.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isMiss(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isMiss");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isMiss on a nil value");
			}
		}

		Zero.Game.Consts.SkillDamageData obj = (Zero.Game.Consts.SkillDamageData)o;
		// GetBoolean reads slot 3, which holds the assigned value.
		obj.isMiss = LuaScriptMgr.GetBoolean(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isCrit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isCrit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isCrit on a nil value");
			}
		}

		Zero.Game.Consts.SkillDamageData obj = (Zero.Game.Consts.SkillDamageData)o;
		obj.isCrit = LuaScriptMgr.GetBoolean(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_buff_pass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name buff_pass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index buff_pass on a nil value");
			}
		}

		Zero.Game.Consts.SkillDamageData obj = (Zero.Game.Consts.SkillDamageData)o;
		// GetNetObject converts slot 3 to a List<int>, and the whole list reference is replaced
		// rather than its elements.
		obj.buff_pass = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
		LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}
}
