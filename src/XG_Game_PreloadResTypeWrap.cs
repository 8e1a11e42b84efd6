/*
 * Exposes the PreloadResType enum to Lua as a table of named entries. Register installs the enums
 * array under a dotted path, and each named entry is bound to a callback that pushes the matching
 * enum value onto the Lua stack. IntToEnum sits in the same table and turns a script number back
 * into the enum, so scripts can both name values and rebuild them from integers.
 */
using LuaInterface;
using System;
using UnityEngine;
using MELRAVO.Game;

public class XG_Game_PreloadResTypeWrap
{
	/// <summary>
	/// Static table of name-to-callback pairs: one entry per exposed enum member, plus the
	/// IntToEnum converter. A new PreloadResType member needs both a getter below and an entry here
	/// before scripts can reach it by name.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Player", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetPlayer)),
		new LuaMethod("Food", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetFood)),
		new LuaMethod("Bubble", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetBubble)),
		new LuaMethod("PlayerAC", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetPlayerAC)),
		new LuaMethod("JoyStick", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetJoyStick)),
		new LuaMethod("RandomMaterial1", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetRandomMaterial1)),
		new LuaMethod("RandomMaterial2", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetRandomMaterial2)),
		new LuaMethod("RandomMaterial3", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetRandomMaterial3)),
		new LuaMethod("RandomMaterial4", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetRandomMaterial4)),
		new LuaMethod("RandomMaterial5", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetRandomMaterial5)),
		new LuaMethod("Grass", new LuaCSFunction(XG_Game_PreloadResTypeWrap.GetGrass)),
		new LuaMethod("IntToEnum", new LuaCSFunction(XG_Game_PreloadResTypeWrap.IntToEnum))
	};

	/// <summary>
	/// Registers the table under the full namespace path, so scripts must refer to it as
	/// MELRAVO.Game.PreloadResType.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.PreloadResType", typeof(PreloadResType), XG_Game_PreloadResTypeWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayer(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.Player);
		// Returning 1 tells Lua that one result, the value just pushed, is on the stack. Every
		// getter in this table follows this pattern.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFood(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.Food);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBubble(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.Bubble);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerAC(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.PlayerAC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetJoyStick(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.JoyStick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRandomMaterial1(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.RandomMaterial1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRandomMaterial2(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.RandomMaterial2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRandomMaterial3(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.RandomMaterial3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRandomMaterial4(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.RandomMaterial4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRandomMaterial5(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.RandomMaterial5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGrass(IntPtr L)
	{
		LuaScriptMgr.Push(L, PreloadResType.Grass);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 as a double and truncates it toward zero, so 2.7 becomes 2. Under Lua's
		// lua_tonumber rules, a non-number argument yields 0.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does no range check, so an integer such as 99 becomes a PreloadResType value
		// even when no named member has that value.
		PreloadResType o = (PreloadResType)num;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
