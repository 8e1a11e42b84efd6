/*
 * Exposes the Mount_Type enum to Lua scripts through LuaInterface. The enums table pairs each
 * Lua-visible name with a static callback, and Register hands that table, the dotted library name
 * and the enum type to LuaScriptMgr.RegisterLib, so Register must run on a Lua state before
 * scripts use these names. Each getter pushes one fixed member, and IntToEnum turns a script
 * number back into a Mount_Type.
 */
using System;
using LuaInterface;
using Zero.Game.Consts;

public class Zero_Game_Consts_Mount_TypeWrap
{
	/// <summary>
	/// Each Lua key is spelled exactly like the C# member its getter returns. A new Mount_Type
	/// member needs both a getter below and an entry here before Lua can reach it.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Zero", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetZero)),
		new LuaMethod("Head", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetHead)),
		new LuaMethod("Body", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetBody)),
		new LuaMethod("Lpoint", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetLpoint)),
		new LuaMethod("Rpoint", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetRpoint)),
		new LuaMethod("LFoot", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetLFoot)),
		new LuaMethod("RFoot", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetRFoot)),
		new LuaMethod("Weapon", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetWeapon)),
		new LuaMethod("Lshoulder", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetLshoulder)),
		new LuaMethod("Rshoulder", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetRshoulder)),
		new LuaMethod("Breast", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetBreast)),
		new LuaMethod("Back", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetBack)),
		new LuaMethod("Waist", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.GetWaist)),
		new LuaMethod("IntToEnum", new LuaCSFunction(Zero_Game_Consts_Mount_TypeWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.Mount_Type", typeof(Mount_Type), Zero_Game_Consts_Mount_TypeWrap.enums);
	}

	/// <summary>
	/// The attribute lets native Lua call this static method as a C callback under ahead-of-time
	/// compilation; every getter in this class has the same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetZero(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Zero);
		// The return value tells Lua how many results are on the stack, and it must stay 1 to
		// match the single Push.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHead(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Head);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBody(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Body);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLpoint(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Lpoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRpoint(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Rpoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLFoot(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.LFoot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRFoot(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.RFoot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWeapon(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Weapon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLshoulder(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Lshoulder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRshoulder(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Rshoulder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBreast(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Breast);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBack(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Back);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWaist(IntPtr L)
	{
		LuaScriptMgr.Push(L, Mount_Type.Waist);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read as a Lua number and truncated toward zero, so 3.7 becomes 3 and -1.5
		// becomes -1. A non-numeric argument reads as 0 under the Lua C API.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast accepts any int, so a number that matches no named member still comes back as a
		// Mount_Type holding that value.
		Mount_Type i = (Mount_Type)num;
		LuaScriptMgr.Push(L, i);
		return 1;
	}
}
