/*
 * Exposes SkillUtil's static helpers and its static _reader property to Lua under
 * Zero.Game.Skill.SkillUtil. Because these are statics, no callback looks up a self instance, and
 * each argument count covers only the real arguments. LoadSkill accepts its completion callback as
 * either a Lua function or a .NET Action.
 */
using System;
using LuaInterface;
using Zero.Game.Skill;

public class Zero_Game_Skill_SkillUtilWrap
{
	private static Type classType = typeof(SkillUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("NewReaderByFile", new LuaCSFunction(NewReaderByFile)),
			new LuaMethod("NewReaderByBytes", new LuaCSFunction(NewReaderByBytes)),
			new LuaMethod("NewWriterByFile", new LuaCSFunction(NewWriterByFile)),
			new LuaMethod("CloseReader", new LuaCSFunction(CloseReader)),
			new LuaMethod("LoadSkill", new LuaCSFunction(LoadSkill)),
			new LuaMethod("Exists", new LuaCSFunction(Exists)),
			new LuaMethod("New", new LuaCSFunction(_CreateZero_Game_Skill_SkillUtil)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("_reader", new LuaCSFunction(get__reader), new LuaCSFunction(set__reader)),
		};

		LuaScriptMgr.RegisterLib(L, "Zero.Game.Skill.SkillUtil", typeof(SkillUtil), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateZero_Game_Skill_SkillUtil(IntPtr L)
	{
		// New accepts no arguments; any argument raises a Lua error.
		if (LuaDLL.lua_gettop(L) == 0)
		{
			SkillUtil obj = new SkillUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Skill.SkillUtil.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__reader(IntPtr L)
	{
		// Pushes whatever the static property holds, set by NewReaderByBytes or by a Lua
		// assignment; it stays null until one of those runs.
		LuaScriptMgr.PushObject(L, SkillUtil._reader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__reader(IntPtr L)
	{
		// An assignment puts the new value in slot 3, after the table and key.
		SkillUtil._reader = (SkillUtil.ReadUtil)LuaScriptMgr.GetNetObject(L, 3, typeof(SkillUtil.ReadUtil));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NewReaderByFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		// SkillUtil adds the Resources/GameConfig/Skill/ prefix and .json suffix to the given
		// path.
		SkillUtil.ReadUtil reader = SkillUtil.NewReaderByFile(path);
		LuaScriptMgr.PushObject(L, reader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NewReaderByBytes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua array is converted to a byte array; the reader built from it also becomes the
		// static _reader.
		byte[] bytes = LuaScriptMgr.GetArrayNumber<byte>(L, 1);
		SkillUtil.ReadUtil reader = SkillUtil.NewReaderByBytes(bytes);
		LuaScriptMgr.PushObject(L, reader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NewWriterByFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		SkillUtil.WriteUtil writer = SkillUtil.NewWriterByFile(path);
		LuaScriptMgr.PushObject(L, writer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloseReader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SkillUtil.CloseReader();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		Action onFinish = null;

		// A Lua function is wrapped in a closure that calls it without arguments; any other value
		// is fetched from slot 2 as a .NET Action.
		if (LuaDLL.lua_type(L, 2) != LuaTypes.LUA_TFUNCTION)
		{
			onFinish = (Action)LuaScriptMgr.GetNetObject(L, 2, typeof(Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			onFinish = () =>
			{
				// This runs inside SkillUtil.LoadSkill, right after the file's bytes are read.
				func.Call();
			};
		}

		SkillUtil.LoadSkill(path, onFinish);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Exists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		// The path is checked as given, without the prefix and .json suffix the loaders add, so
		// Exists("fire") looks for a file named fire relative to the working directory.
		bool exists = SkillUtil.Exists(path);
		LuaScriptMgr.Push(L, exists);
		return 1;
	}
}
