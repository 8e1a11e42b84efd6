/*
 * Exposes System.MarshalByRefObject to Lua scripts through LuaInterface. Register builds a table
 * of Lua-callable static callbacks and registers them under "System.MarshalByRefObject", with
 * object as the base type. Each instance callback checks the Lua argument count, reads the
 * receiver from stack slot 1, calls the matching .NET method and pushes one result. Scripts cannot
 * construct instances, because "New" raises a Lua error.
 */
using System;
using LuaInterface;

public class MarshalByRefObjectWrap
{
	public MarshalByRefObjectWrap()
	{
	}

	private static Type classType = typeof(MarshalByRefObject);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CreateObjRef", CreateObjRef),
			new LuaMethod("GetLifetimeService", GetLifetimeService),
			new LuaMethod("InitializeLifetimeService", InitializeLifetimeService),
			new LuaMethod("New", _CreateMarshalByRefObject),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields are exposed, so the field list is empty.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.MarshalByRefObject", typeof(MarshalByRefObject), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateMarshalByRefObject(IntPtr L)
	{
		LuaDLL.luaL_error(L, "MarshalByRefObject class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CreateObjRef(IntPtr L)
	{
		// Two arguments are expected: the receiver in slot 1 and a Type in slot 2, as in
		// obj:CreateObjRef(t).
		LuaScriptMgr.CheckArgsCount(L, 2);
		MarshalByRefObject self = (MarshalByRefObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "MarshalByRefObject");
		Type arg0 = LuaScriptMgr.GetTypeObject(L, 2);
		System.Runtime.Remoting.ObjRef o = self.CreateObjRef(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetLifetimeService(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MarshalByRefObject self = (MarshalByRefObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "MarshalByRefObject");
		object o = self.GetLifetimeService();
		// The result is typed object, so it is pushed with PushVarObject rather than PushObject.
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int InitializeLifetimeService(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MarshalByRefObject self = (MarshalByRefObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "MarshalByRefObject");
		object o = self.InitializeLifetimeService();
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}
}
