/*
 * Exposes Zero.UI.UTextureMgr to Lua. Register builds a table of callable methods and a table of
 * fields, then passes them to LuaScriptMgr.RegisterLib under the full type name, with
 * System.Object as the base. Each callback reads its arguments from the Lua stack at L, calls the
 * matching C# member, pushes any result and returns the number of values pushed.
 */
using System;
using LuaInterface;

public class Zero_UI_UTextureMgrWrap
{
	static Type classType = typeof(Zero.UI.UTextureMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init), 
			new LuaMethod("getUTextureCamera", getUTextureCamera), 
			new LuaMethod("destroyCamera", destroyCamera), 
			new LuaMethod("destroy", destroy),
			new LuaMethod("New", _CreateZero_UI_UTextureMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Instance has a null setter, so Lua can read the shared instance but has nothing to
		// assign it through. mat can be both read and written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mat", get_mat, set_mat),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.UI.UTextureMgr", typeof(Zero.UI.UTextureMgr), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// New accepts only an empty argument list. Any other argument count reports an error instead
	/// of building an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateZero_UI_UTextureMgr(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Zero.UI.UTextureMgr obj = new Zero.UI.UTextureMgr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Zero.UI.UTextureMgr.New");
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
	static int get_mat(IntPtr L)
	{
		// Slot 1 holds the object being indexed. A null result means either a Lua table without
		// this member or a nil receiver, and the error text tells these apart by the Lua type of
		// that slot.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UTextureMgr obj = (Zero.UI.UTextureMgr)o;

		if (obj == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mat on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, Zero.UI.UTextureMgr.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mat(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Zero.UI.UTextureMgr obj = (Zero.UI.UTextureMgr)o;

		if (obj == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mat on a nil value");
			}
		}

		// In a field assignment the new value sits in slot 3, after the object in slot 1. It is
		// fetched as a Unity Material.
		obj.mat = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// A count of 1 means the call carries only the receiver, as in obj:Init().
		// GetNetObjectSelf fetches that receiver by type name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.UI.UTextureMgr obj = (Zero.UI.UTextureMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureMgr");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUTextureCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.UI.UTextureMgr obj = (Zero.UI.UTextureMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureMgr");
		Zero.UI.UTextureCamera o = obj.getUTextureCamera();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int destroyCamera(IntPtr L)
	{
		// Two slots are required: the manager as receiver and the UTextureCamera to destroy. The
		// bool returned by destroyCamera is pushed as the single result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.UI.UTextureMgr obj = (Zero.UI.UTextureMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureMgr");
		Zero.UI.UTextureCamera arg0 = (Zero.UI.UTextureCamera)LuaScriptMgr.GetNetObject(L, 2, typeof(Zero.UI.UTextureCamera));
		bool o = obj.destroyCamera(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.UI.UTextureMgr obj = (Zero.UI.UTextureMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.UI.UTextureMgr");
		obj.destroy();
		return 0;
	}
}
