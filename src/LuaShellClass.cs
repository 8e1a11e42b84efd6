/*
 * Wraps the global Lua state of LuaScriptMgr so C# can create Lua class instances, call their
 * functions and read or write their fields by dotted name. CreateClassInstance stores each new
 * instance as a Lua global and returns a shell that keeps only that global's name. Every instance
 * method passes that name to the matching static method, so a shell works only while the global
 * exists. Destroy clears the global, but the per-class counter is never lowered.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using System;
using Zero.ZeroEngine.Base;

public class LuaShellClass
{
	static LuaScriptMgr glb_lua_mgr = LuaScriptMgr.Instance;
	/// <summary>
	/// Counts the instances made so far for each class and supplies the numeric suffix of each
	/// instance's global name.
	/// </summary>
	static Dictionary<string, int> cls_ins_count = new Dictionary<string, int> ();

	private string ins_name = string.Empty;
	private LuaShellClass (string ins_name="")
	{
		this.ins_name = ins_name;
	}
	//-----------------实现静态super类的方法---------------------//
	public static LuaShellClass CreateClassInstance (string cls_name, params object[] args)
	{
		if (cls_name == null || !isClassExist (cls_name)) {
			return null;
		}
		if (!cls_ins_count.ContainsKey (cls_name)) {
			cls_ins_count.Add (cls_name, 0);
		}
		cls_ins_count [cls_name]++;
		// The first "Hero" instance gets "Hero_Instance_1" and the next gets "Hero_Instance_2";
		// names are not reused after Destroy.
		string new_ins_name = string.Format ("{0}_Instance_{1}", cls_name, cls_ins_count [cls_name]);

		// Calls the class's New with the class table and args, and keeps only the first returned
		// value, cast to a table, as the new global.
		glb_lua_mgr.lua [new_ins_name] = (LuaTable)glb_lua_mgr.CallLuaFunction (string.Format ("{0}.New", cls_name), glb_lua_mgr.lua [cls_name], args)[0];
		LuaShellClass lua_cls = new LuaShellClass (new_ins_name);
		return lua_cls;
	}


	public static void Destroy(string module_name)
	{
		if (module_name == null) {
			return;
		}
		if (glb_lua_mgr.lua [module_name] == null) {
			return;
		}
		// Assigning null sets the Lua global to nil, so isClassExist reports false for that name
		// afterwards.
		glb_lua_mgr.lua [module_name] = null;

	}

	public static bool isClassExist(string cls_name)
	{ return cls_name != null && glb_lua_mgr.lua [cls_name] != null; }
	public static bool isModuleExist(string module_name)
	{ return isClassExist (module_name); }
	public static object[] CallClassFunction (string cls_name, string method_name, params object[] args)
	{
		if (cls_name == null || method_name == null) {
			return null;
		}

		string full_method_name = string.Format("{0}.{1}",cls_name,method_name);
		LuaFunction func = (LuaFunction)glb_lua_mgr.lua[full_method_name];
		if (func == null) {
			Logger.Debug (string.Format("[LuaShellClass-CallClassFunction] CallFunction {0}，方法为NULL",full_method_name));
			return null;
		}
		// Puts the class or instance table first, as a Lua colon call would: args (5, "a") become
		// (table, 5, "a").
		int argc = args.Length + 1;
		object[] args_ex = new object[argc];
		args_ex [0] = glb_lua_mgr.lua[cls_name];
		args.CopyTo (args_ex, 1);
		return func.Call (args_ex);
	}

	public static object[] CallGlobalFunction(string method_name, params object[] args)
	{
		if (method_name == null) {
			return null;
		}

		// Unlike CallClassFunction, no self table is added, so args are passed exactly as given.
		LuaFunction func = glb_lua_mgr.lua.GetFunction (method_name);
		if (func == null) {
			Logger.Info ("[Shell] have no GlobalFunction : " + method_name);
			return null;
		}
		return func.Call (args);
	}
	public static object GetClassValue (string cls_name, string value_name)
	{
		if (cls_name == null || value_name == null) {
			return null;
		}

		return glb_lua_mgr.lua [string.Format ("{0}.{1}", cls_name, value_name)];
	}
	public static bool SetClassValue (string cls_name, string value_name, object val)
	{
		if (cls_name == null || value_name == null) {
			return false;
		}
		glb_lua_mgr.lua [string.Format ("{0}.{1}", cls_name, value_name)] = val;
		return true;
	}

	//--------------实例方法的实现-------------------//
	public object[] callFunction (string method_name, params object[] args)
	{
		if (method_name == null) {
			return null;
		}
		return CallClassFunction (ins_name, method_name, args); 
	}
	public object getValue (string value_name)
	{
		if (value_name == null) {
			return null;
		}
		return GetClassValue (ins_name, value_name);
	}
	public bool setValue (string value_name, object val)
	{
		if (value_name == null) {
			return false;
		}
		return SetClassValue (ins_name, value_name, val);
	}
	public bool IsMemberExist(string member_name)
	{
		if (member_name == null) {
			return false;
		}
		// Checks for a non-nil value at "instance.member", which may be a field or a function.
		return isModuleExist (string.Format ("{0}.{1}", ins_name, member_name));
	}

	public void destroy()
	{
		Destroy (ins_name);
	}
}
