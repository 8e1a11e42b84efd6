/*
 * Makes Zero.Utils.LuaMD5 callable from Lua. It provides a constructor that takes no arguments, a
 * readable and writable static Instance field, and GetMD5. GetMD5 passes a Lua string to the C#
 * object and returns its string result.
 */
using System;
using LuaInterface;

public class Zero_Utils_LuaMD5Wrap
{
	static Type classType = typeof(Zero.Utils.LuaMD5);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
		{
            new LuaMethod("GetMD5", GetMD5),
			new LuaMethod("New", _CreateZero_Utils_LuaMD5),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, set_Instance),
		};

        LuaScriptMgr.RegisterLib(L, "Zero.Utils.LuaMD5", typeof(Zero.Utils.LuaMD5), regs, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateZero_Utils_LuaMD5(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            Zero.Utils.LuaMD5 obj = new Zero.Utils.LuaMD5();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Utils.LuaMD5.New");
        }

        return 0;
    }

	/// <summary>
	/// Push the type into Lua stack 
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, Zero.Utils.LuaMD5.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		// Instance is static, so only the new value in slot 3 is read; slot 1 is not consulted.
		Zero.Utils.LuaMD5.Instance = (Zero.Utils.LuaMD5)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Utils.LuaMD5));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMD5(IntPtr L)
	{
		// Two slots are required: the LuaMD5 receiver in slot 1 and the input string in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Utils.LuaMD5 obj = (Zero.Utils.LuaMD5)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Utils.LuaMD5");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String o = obj.GetMD5(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
