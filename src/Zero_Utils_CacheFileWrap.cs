/*
 * Binds Zero.Utils.CacheFile into Lua with a no-argument constructor, a static Instance field and
 * three account-related methods, all registered under the full type name. Method callbacks take
 * the receiver from slot 1 and any argument from slot 2, call the C# method and push its return
 * value when there is one. Instance can be replaced from Lua as well as read.
 */
using System;
using LuaInterface;

public class Zero_Utils_CacheFileWrap
{
	static Type classType = typeof(Zero.Utils.CacheFile);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
		{
            new LuaMethod("InitCacheFile", InitCacheFile), 
			new LuaMethod("SetCacheAccount", SetCacheAccount), 
			new LuaMethod("GetCacheAccount", GetCacheAccount), 
			new LuaMethod("New", _CreateZero_Utils_CacheFile),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, set_Instance),
		};

        LuaScriptMgr.RegisterLib(L, "Zero.Utils.CacheFile", typeof(Zero.Utils.CacheFile), regs, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateZero_Utils_CacheFile(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            Zero.Utils.CacheFile obj = new Zero.Utils.CacheFile();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Utils.CacheFile.New");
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
		LuaScriptMgr.PushObject(L, Zero.Utils.CacheFile.Instance);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		// Instance is static, so this setter ignores slot 1 and reads only the new value from slot
		// 3.
		Zero.Utils.CacheFile.Instance = (Zero.Utils.CacheFile)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.Utils.CacheFile));
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitCacheFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Utils.CacheFile obj = (Zero.Utils.CacheFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Utils.CacheFile");
		obj.InitCacheFile();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCacheAccount(IntPtr L)
	{
		// Two slots are required: the receiver, and the account string read from slot 2. The bool
		// from SetCacheAccount is returned to Lua as the single result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.Utils.CacheFile obj = (Zero.Utils.CacheFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Utils.CacheFile");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.SetCacheAccount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCacheAccount(IntPtr L)
	{
		// Only the receiver is expected. The string from GetCacheAccount is pushed as the single
		// result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.Utils.CacheFile obj = (Zero.Utils.CacheFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.Utils.CacheFile");
		System.String o = obj.GetCacheAccount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
