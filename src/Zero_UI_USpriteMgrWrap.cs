/*
 * Publishes Zero.UI.USpriteMgr to Lua, with System.Object as the base type. Register lists the
 * instance methods, a parameterless New, GetClassType and two fields. The font field can be read
 * and written. Instance has no setter and reads a static member, so scripts can reach a shared
 * manager without constructing one. Method wrappers check the exact argument count and take self
 * from slot 1. They convert the remaining slots to CLR types and push any return value. Init and
 * PreloadAtlas accept either a Lua function or a ready delegate for their callbacks; a Lua
 * function is wrapped so the manager can invoke script code.
 */
using System;
using LuaInterface;
using UnityEngine;
using Zero;


public class Zero_UI_USpriteMgrWrap
{
	public Zero_UI_USpriteMgrWrap()
	{
	}

    private static Type classType = typeof(Zero.UI.USpriteMgr);

    public static void Register(IntPtr L)
    {
    	LuaMethod[] regs = new LuaMethod[]
    	{
    		new LuaMethod("Init", Init), 
    		new LuaMethod("OnAtlasLoaded", OnAtlasLoaded), 
    		new LuaMethod("PreloadAtlas", PreloadAtlas), 
    		new LuaMethod("GetPreloadSprite", GetPreloadSprite), 
    		new LuaMethod("GetSprite", GetSprite), 
    		new LuaMethod("GetMat", GetMat), 
    		new LuaMethod("LoadSpr", LoadSpr), 
    		new LuaMethod("SetImageSprite", SetImageSprite), 
    		new LuaMethod("Destroy", Destroy), 
    		new LuaMethod("New", _CreateZero_UI_USpriteMgr), 
    		new LuaMethod("GetClassType", GetClassType), 
    	};

    	LuaField[] fields = new LuaField[]
    	{
    		new LuaField("font", get_font, set_font), 
    		new LuaField("Instance", get_Instance, null), 
    	};

    	LuaScriptMgr.RegisterLib(L, "Zero.UI.USpriteMgr", typeof(Zero.UI.USpriteMgr), regs, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_UI_USpriteMgr(IntPtr L)
	{
		// Only an empty argument list is accepted; passing any argument makes New raise a Lua
		// error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Zero.UI.USpriteMgr obj = new Zero.UI.USpriteMgr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.UI.USpriteMgr.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_font(IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name font");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.font);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {
        // There is no self check because Instance is static, so the value is pushed whatever slot
        // 1 holds.
        LuaScriptMgr.PushObject(L, Zero.UI.USpriteMgr.Instance);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_font(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
		
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name font");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

		// Assignment expects a Font in slot 3.
		obj.font = (UnityEngine.Font)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Font));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Four slots are expected: self, two string arrays and a load callback.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.USpriteMgr");
		string[] arg0 = LuaScriptMgr.GetArrayString(L, 2);
		string[] arg1 = LuaScriptMgr.GetArrayString(L, 3);
		Zero.ZeroEngine.Game.AssetLoadDict.LoadHandle arg2 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

		// A non-function value in slot 4 is fetched as an existing LoadHandle delegate.
		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 arg2 = (Zero.ZeroEngine.Game.AssetLoadDict.LoadHandle)LuaScriptMgr.GetNetObject(L, 4, typeof(Zero.ZeroEngine.Game.AssetLoadDict.LoadHandle));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			// The wrapper keeps the Lua function and the state pointer captured at this call. Each
			// time the manager invokes it, it pushes both handle arguments, with the second pushed
			// through PushVarObject. It then calls the function with 2 arguments and ends the call
			// with EndPCall at the saved top.
			arg2 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.PushVarObject(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		obj.Init(arg0, arg1, arg2);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAtlasLoaded(IntPtr L)
	{
		// The arguments match the (bool, object) shape of the LoadHandle given to Init. Slot 2 is
		// read as a bool and slot 3 as any value through GetVarObject.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.USpriteMgr");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		obj.OnAtlasLoaded(arg0, arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreloadAtlas(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.USpriteMgr");
		System.Action<bool> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// Same function-or-delegate choice as Init, here for an Action<bool>. The wrapped Lua
		// function receives one argument.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Action<bool>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<bool>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.PreloadAtlas(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPreloadSprite(IntPtr L)
	{
		// GetPreloadSprite and GetSprite both take two strings and push the resulting Sprite. The
		// wrapper does no lookup of its own, so the meaning of each string is decided by
		// USpriteMgr.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.USpriteMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.Sprite o = obj.GetPreloadSprite(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.USpriteMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.Sprite o = obj.GetSprite(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.USpriteMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Material o = obj.GetMat(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSpr(IntPtr L)
	{
		// Takes a single string argument and pushes the loaded Sprite as the one result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.USpriteMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Sprite o = obj.LoadSpr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageSprite(IntPtr L)
	{
		// Six slots are expected: self, two strings, the target Image, then two more strings,
		// forwarded in that order.
		LuaScriptMgr.CheckArgsCount(L, 6);
		Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.USpriteMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.UI.Image arg2 = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.UI.Image));
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		string arg4 = LuaScriptMgr.GetLuaString(L, 6);
		obj.SetImageSprite(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		// Only self is read, and nothing is returned to script.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.UI.USpriteMgr obj = (Zero.UI.USpriteMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.USpriteMgr");
		obj.Destroy();
		return 0;
	}
}
