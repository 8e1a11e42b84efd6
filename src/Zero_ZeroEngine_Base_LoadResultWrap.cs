/*
 * Lets Lua build and use Zero.ZeroEngine.Base.LoadResult objects, which pair a ResItem with a
 * param value. Register exposes a two-argument constructor and the item and param fields. Each
 * field getter and setter first resolves the object in slot 1 and reports an error when it is
 * null. It then reads or writes the field, with setters taking the new value from slot 3.
 */
using System;
using LuaInterface;

public class Zero_ZeroEngine_Base_LoadResultWrap
{
	static Type classType = typeof(Zero.ZeroEngine.Base.LoadResult);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateZero_ZeroEngine_Base_LoadResult),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]
		{
			new LuaField("item", get_item, set_item),
			new LuaField("param", get_param, set_param),
		};

        LuaScriptMgr.RegisterLib(L, "Zero.ZeroEngine.Base.LoadResult", typeof(Zero.ZeroEngine.Base.LoadResult), regs, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateZero_ZeroEngine_Base_LoadResult(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // New needs exactly two arguments: a ResItem in slot 1 and a second value in slot 2. Any
        // other count reports an error.
        if (count == 2)
        {
            Zero.ZeroEngine.Base.ResItem arg0 = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.ZeroEngine.Base.ResItem));
            // The second argument is read as a plain System.Object, the same way set_param reads
            // the param value.
            System.Object arg1 = LuaScriptMgr.GetVarObject(L, 2);
            Zero.ZeroEngine.Base.LoadResult obj = new Zero.ZeroEngine.Base.LoadResult(arg0, arg1);
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: Zero.ZeroEngine.Base.LoadResult.New");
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
	static int get_item(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Base.LoadResult obj = (Zero.ZeroEngine.Base.LoadResult)o;

		// A null receiver is reported in two ways. A Lua table in slot 1 gets an unknown-member
		// message, and anything else gets the nil-index message.
		if (obj == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name item");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index item on a nil value");
			}
		}

		// item is pushed with PushObject as a .NET object, while get_param uses PushVarObject for
		// its untyped value.
		LuaScriptMgr.PushObject(L, obj.item);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Base.LoadResult obj = (Zero.ZeroEngine.Base.LoadResult)o;

		if (obj == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param on a nil value");
			}
		}

		LuaScriptMgr.PushVarObject(L, obj.param);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_item(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Base.LoadResult obj = (Zero.ZeroEngine.Base.LoadResult)o;

		if (obj == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name item");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index item on a nil value");
			}
		}

		// The new item comes from slot 3, after the object in slot 1, and is fetched as a ResItem.
		obj.item = (Zero.ZeroEngine.Base.ResItem)LuaScriptMgr.GetNetObject(L, 3, typeof(Zero.ZeroEngine.Base.ResItem));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.ZeroEngine.Base.LoadResult obj = (Zero.ZeroEngine.Base.LoadResult)o;

		if (obj == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param on a nil value");
			}
		}

		// param takes the value in slot 3 as an untyped object, matching how New reads its second
		// argument.
		obj.param = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}
}
