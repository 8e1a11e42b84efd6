/*
 * Exposes the RoleAnimState enum to Lua scripts as a library of named constants plus an
 * integer-to-enum converter. The enums table pairs each Lua-side name with a static callback, and
 * Register hands that table to LuaScriptMgr.RegisterLib under the enum's dotted full name. Each
 * getter pushes one fixed enum value onto the Lua stack. IntToEnum reads a number from Lua and
 * pushes it back as the enum type. Register must run on a Lua state before scripts can read these
 * names.
 */
using System;
using LuaInterface;

public class Zero_Game_Role_RoleAnimStateWrap
{
	/// <summary>
	/// The string in each entry is the key Lua code uses, so renaming a string changes the
	/// script-visible name even though the C# member stays the same. Every getter below is
	/// reachable from Lua only through this table, so a new enum member needs both a getter and a
	/// row here.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("none", get_none),
		new LuaMethod("citystand", get_citystand),
		new LuaMethod("stand", get_stand),
		new LuaMethod("login_show", get_login_show),
		new LuaMethod("welcome_move", get_welcome_move),
		new LuaMethod("login_idle", get_login_idle),
		new LuaMethod("welcome_move_front", get_welcome_move_front),
		new LuaMethod("attack_1", get_attack_1),
		new LuaMethod("attack_2", get_attack_2),
		new LuaMethod("attack_3", get_attack_3),
		new LuaMethod("attack_4", get_attack_4),
		new LuaMethod("skill_1", get_skill_1),
		new LuaMethod("skill_2", get_skill_2),
		new LuaMethod("skill_2_2", get_skill_2_2),
		new LuaMethod("skill_2_3", get_skill_2_3),
		new LuaMethod("skill_3", get_skill_3),
		new LuaMethod("skill_3_2", get_skill_3_2),
		new LuaMethod("skill_3_3", get_skill_3_3),
		new LuaMethod("skill_4", get_skill_4),
		new LuaMethod("skill_5", get_skill_5),
		new LuaMethod("skill_6", get_skill_6),
		new LuaMethod("skill_7", get_skill_7),
		new LuaMethod("skill_8", get_skill_8),
		new LuaMethod("skill_9", get_skill_9),
		new LuaMethod("skill_10", get_skill_10),
		new LuaMethod("roll", get_roll),
		new LuaMethod("hit", get_hit),
		new LuaMethod("hitground", get_hitground),
		new LuaMethod("coma", get_coma),
		new LuaMethod("die", get_die),
		new LuaMethod("inuse", get_inuse),
		new LuaMethod("victory", get_victory),
		new LuaMethod("skill_99", get_skill_99),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	/// <summary>
	/// L is the native Lua state pointer. Each state that should see these constants needs its own
	/// call.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The typeof argument ties the library to the enum type, and the dotted string gives the
		// path scripts use to reach it.
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Role.RoleAnimState", typeof(Zero.Game.Role.RoleAnimState), enums);
	}

	/// <summary>
	/// Mono's MonoPInvokeCallback attribute marks a static method that native code will call
	/// through a delegate of the LuaCSFunction type. Ahead-of-time builds need it to produce the
	/// native entry point.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The argument is taken from stack slot 1, and the double is cast to int, which truncates
		// toward zero: a Lua value of 2.9 becomes 2, and -1.5 becomes -1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# enum cast does not check that the integer matches a declared member. An unmatched
		// number still yields a value of this enum type and is pushed as is.
		Zero.Game.Role.RoleAnimState o = (Zero.Game.Role.RoleAnimState)arg0;
		LuaScriptMgr.Push(L, o);
		// Following the Lua C-function convention, the return value is the count of results left
		// on the stack, here the single enum value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_none(IntPtr L)
	{
		// Each getter takes no arguments from the stack, pushes one constant and returns 1, so
		// from Lua it behaves like a read of a fixed value.
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.none);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_citystand(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.citystand);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stand(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.stand);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_login_show(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.login_show);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_welcome_move(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.welcome_move);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_login_idle(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.login_idle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_welcome_move_front(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.welcome_move_front);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attack_1(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.attack_1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attack_2(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.attack_2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attack_3(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.attack_3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attack_4(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.attack_4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_1(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_2(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_2_2(IntPtr L)
	{
		// skill_2_2 and skill_2_3 are separate enum members with their own getters. Lua cannot
		// build them from skill_2, so each needs its own table row.
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_2_2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_2_3(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_2_3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_3(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_3_2(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_3_2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_3_3(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_3_3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_4(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_5(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_6(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_7(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_8(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_9(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_10(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roll(IntPtr L)
	{
		// The getters are laid out in the same order as the table rows, which makes it easier to
		// check that each table name points at the matching member.
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.roll);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hit(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.hit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hitground(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.hitground);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coma(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.coma);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_die(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.die);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inuse(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.inuse);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_victory(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.victory);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill_99(IntPtr L)
	{
		// skill_99 is the last getter. The table places IntToEnum after it, and the order of rows
		// has no effect on lookup because entries are found by name.
		LuaScriptMgr.Push(L, Zero.Game.Role.RoleAnimState.skill_99);
		return 1;
	}
}
