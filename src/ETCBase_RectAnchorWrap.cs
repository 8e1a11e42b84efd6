/*
 * Exposes the ETCBase.RectAnchor enum to Lua as a library table. Register hands the enums table to
 * LuaScriptMgr.RegisterLib under the name "ETCBase.RectAnchor". Each getter pushes one fixed enum
 * constant onto the Lua stack. IntToEnum turns a Lua number back into the enum type.
 */
using System;
using LuaInterface;

public class ETCBase_RectAnchorWrap
{
	public ETCBase_RectAnchorWrap()
    {
    }

	/// <summary>
	/// Pairs each Lua-visible name with the callback that pushes that value; IntToEnum sits in the
	/// same table so Lua reaches it through the same library.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("UserDefined", GetUserDefined),
		new LuaMethod("BottomLeft", GetBottomLeft),
		new LuaMethod("BottomCenter", GetBottomCenter),
		new LuaMethod("BottonRight", GetBottonRight),
		new LuaMethod("CenterLeft", GetCenterLeft),
		new LuaMethod("Center", GetCenter),
		new LuaMethod("CenterRight", GetCenterRight),
		new LuaMethod("TopLeft", GetTopLeft),
		new LuaMethod("TopCenter", GetTopCenter),
		new LuaMethod("TopRight", GetTopRight),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	/// <summary>
	/// Needs a live Lua state and must run before any Lua code indexes ETCBase.RectAnchor.
	/// </summary>
	public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "ETCBase.RectAnchor", typeof(ETCBase.RectAnchor), enums);
	}

    /// <summary>
    /// The same attribute and pattern apply to every callback below, and the return value is the
    /// number of results left on the Lua stack, here always one.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUserDefined(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.UserDefined);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBottomLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.BottomLeft);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBottomCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.BottomCenter);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBottonRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.BottonRight);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCenterLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.CenterLeft);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.Center);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCenterRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.CenterRight);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTopLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.TopLeft);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTopCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.TopCenter);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTopRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ETCBase.RectAnchor.TopRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the cast truncates toward zero, so 2.7 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// C# enum casts accept any int, so a number with no matching named constant still yields
		// an enum value here.
		ETCBase.RectAnchor o = (ETCBase.RectAnchor)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
