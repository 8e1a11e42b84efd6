/*
 * Makes the static members of FileUtils callable from Lua scripts through LuaInterface. Register
 * lists Lua-side names paired with static callbacks, plus two getter-only fields, and passes them
 * to LuaScriptMgr.RegisterLib under the library name "FileUtils". Each callback reads its
 * arguments from the Lua stack by position, starting at index 1, and calls the matching FileUtils
 * member. It then pushes any result and returns how many values it pushed, which is what Lua uses
 * as the call's result count.
 */
using System;
using LuaInterface;

public class FileUtilsWrap
{    
	public FileUtilsWrap()
	{
	}

    /// <summary>
    /// Cached once so GetClassType can push the same Type object on every call.
    /// </summary>
    static Type classType = typeof(FileUtils);

	public static void Register(IntPtr L)
	{
		// The string in each entry is the key Lua code uses, so the "New" key is served by
		// _CreateFileUtils rather than by a method of the same name.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetFileDir", GetFileDir),
			new LuaMethod("MakeSureDirExists", MakeSureDirExists),
			new LuaMethod("IsFileExists", IsFileExists),
			new LuaMethod("DeleteFile", DeleteFile),
			new LuaMethod("DeleteDir", DeleteDir),
			new LuaMethod("ClearDir", ClearDir),
			new LuaMethod("CreateOrWriteTxtFile", CreateOrWriteTxtFile),
			new LuaMethod("ReadTxtFromFile", ReadTxtFromFile),
			new LuaMethod("CreateBinFile", CreateBinFile),
			new LuaMethod("GenFileMD5", GenFileMD5),
			new LuaMethod("GetFileSize", GetFileSize),
			new LuaMethod("New", _CreateFileUtils),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Only getters are supplied here, with null in the setter slot, so each field entry has no
		// setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("root", get_root, null),
			new LuaField("resRoot", get_resRoot, null),
		};

		LuaScriptMgr.RegisterLib(L, "FileUtils", typeof(FileUtils), methods, fields, typeof(object));
	}
    

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFileUtils(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which equals the argument count at
		// callback entry.
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form is accepted, so for example FileUtils.New(1) falls through
		// to the error below.
		if (count == 0)
		{
            FileUtils obj = new FileUtils();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		// luaL_error raises a Lua error, so the return 0 that follows matters only if that call
		// comes back.
		LuaDLL.luaL_error(L, "invalid arguments to method: FileUtils.New");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Takes no arguments and does not check the count, so any extra arguments are ignored.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_root(IntPtr L)
	{
        LuaScriptMgr.Push(L, FileUtils.root);
        return 1;
	}
	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resRoot(IntPtr L)
	{
        LuaScriptMgr.Push(L, FileUtils.resRoot);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileDir(IntPtr L)
	{
		// CheckArgsCount rejects calls with a different argument count before anything is read
		// from the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string o = FileUtils.GetFileDir(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeSureDirExists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        FileUtils.MakeSureDirExists(arg0);
        // Returns 0 because the wrapped call has no result to push.
        return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFileExists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        bool o = FileUtils.IsFileExists(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        bool o = FileUtils.DeleteFile(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument is read as a boolean and passed to DeleteDir unchanged.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        bool o = FileUtils.DeleteDir(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        bool o = FileUtils.ClearDir(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateOrWriteTxtFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        FileUtils.CreateOrWriteTxtFile(arg0, arg1);
        return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadTxtFromFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string o = FileUtils.ReadTxtFromFile(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateBinFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The Lua value at position 2 is converted into a byte array by GetArrayNumber<byte>
		// before it is written.
		byte[] arg1 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
        bool o = FileUtils.CreateBinFile(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GenFileMD5(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string o = FileUtils.GenFileMD5(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The float result reaches Lua as an ordinary number.
        float o = FileUtils.GetFileSize(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
	}
}
