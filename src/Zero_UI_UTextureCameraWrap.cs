/*
 * Exposes Zero.UI.UTextureCamera to Lua. Register binds a static SetMode, plus instance methods
 * for building a model, feeding a RawImage, toggling and animating. It also binds a two-argument
 * New and the read-write cameraTexture and cameraObj fields. Constructed objects are pushed with
 * PushObject, so later calls can recover them as self from slot 1. Numeric arguments arrive as Lua
 * doubles and are cast to uint, int or float before reaching the class. Methods with a return
 * value push one result; the others push none.
 */
using System;
using LuaInterface;
using UnityEngine;
using Zero;


public class Zero_UI_UTextureCameraWrap
{
	public Zero_UI_UTextureCameraWrap()
	{
	}

    private static Type classType = typeof(Zero.UI.UTextureCamera);

    public static void Register(IntPtr L)
    {
    	LuaMethod[] regs = new LuaMethod[]
    	{
    		new LuaMethod("SetMode", SetMode), 
    		new LuaMethod("createModel", createModel), 
    		new LuaMethod("setTexture", setTexture), 
    		new LuaMethod("destory", destory), 
    		new LuaMethod("SetActive", SetActive), 
    		new LuaMethod("IsActive", IsActive), 
    		new LuaMethod("PlayAnimation", PlayAnimation), 
    		new LuaMethod("New", _CreateZero_UI_UTextureCamera), 
    		new LuaMethod("GetClassType", GetClassType), 
    	};

    	LuaField[] fields = new LuaField[]
    	{
    		new LuaField("cameraTexture", get_cameraTexture, set_cameraTexture), 
    		new LuaField("cameraObj", get_cameraObj, set_cameraObj), 
    	};

    	LuaScriptMgr.RegisterLib(L, "Zero.UI.UTextureCamera", typeof(Zero.UI.UTextureCamera), regs, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_UI_UTextureCamera(IntPtr L)
	{
		// New needs exactly two values: a number for the first constructor argument and a
		// GameObject. Any other count raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// Casting the double truncates toward zero, so 3.7 becomes 3.
			uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
			Zero.UI.UTextureCamera obj = new Zero.UI.UTextureCamera(arg0, arg1);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.UI.UTextureCamera.New");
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
    static int get_cameraTexture(IntPtr L)
    {
		// Same table-versus-nil error split as the other getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cameraTexture");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index cameraTexture on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.cameraTexture);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_cameraObj(IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cameraObj");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index cameraObj on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.cameraObj);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_cameraTexture(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
		
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cameraTexture");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index cameraTexture on a nil value");
			}
		}

		// The assigned value in slot 3 is fetched as a RenderTexture.
		obj.cameraTexture = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RenderTexture));
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_cameraObj(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
		
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cameraObj");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index cameraObj on a nil value");
			}
		}

		// Slot 3 must resolve to a GameObject.
		obj.cameraObj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMode(IntPtr L)
	{
		// SetMode is static, so its only slot is the mode and there is no self. Scripts call it
		// without passing an instance.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The enum value is fetched from slot 1 as a CLR object and then cast.
		Zero.UI.UTextureCamera.UITC_MODE arg0 = (Zero.UI.UTextureCamera.UITC_MODE)LuaScriptMgr.GetNetObject(L, 1, typeof(Zero.UI.UTextureCamera.UITC_MODE));
		Zero.UI.UTextureCamera.SetMode(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createModel(IntPtr L)
	{
		// Four slots are expected: self, RenderData, an int and a float. The int is truncated from
		// the Lua number, so 2.9 becomes 2. The returned RoleRender is pushed with PushObject.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureCamera");
		Zero.Game.RenderData arg0 = (Zero.Game.RenderData)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.Game.RenderData));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		Zero.Game.Role.RoleRender o = obj.createModel(arg0, arg1, arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureCamera");
		UnityEngine.UI.RawImage arg0 = (UnityEngine.UI.RawImage)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.RawImage));
		obj.setTexture(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int destory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureCamera");
		obj.destory();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureCamera");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureCamera");
		// Pushes the bool result as the single return value.
		bool o = obj.IsActive();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UTextureCamera obj = (Zero.UI.UTextureCamera)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureCamera");
		// The Lua number is truncated to int before PlayAnimation, and the bool it returns is
		// pushed back.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.PlayAnimation(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
