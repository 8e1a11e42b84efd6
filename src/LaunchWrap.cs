/*
 * Exposes the Launch class to Lua through LuaInterface, with Register handing method and field
 * callbacks to LuaScriptMgr.RegisterLib under the name "Launch". Each callback reads its arguments
 * from the Lua stack at L, calls into Launch, pushes any result, and returns how many values it
 * pushed. Static members take no receiver, while NetStart and Update expect the Launch object
 * itself at stack index 1.
 */
using LuaInterface;

public class LaunchWrap
{
	public LaunchWrap()
		: base()
	{
	}

	private static System.Type classType = typeof(Launch);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("QuitGame", QuitGame),
			new LuaMethod("isConnected", isConnected),
			new LuaMethod("NetStart", NetStart),
			new LuaMethod("Update", Update),
			new LuaMethod("New", _CreateLaunch),
			new LuaMethod("GetClassType", GetClassType),
		};

		// isNetAlreadyClose is given a null setter, so Lua scripts can read it but have no setter
		// to assign it through.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isInGame", get_isInGame, set_isInGame),
			new LuaField("isNetAlreadyClose", get_isNetAlreadyClose, null),
		};

		LuaScriptMgr.RegisterLib(L, "Launch", typeof(Launch),regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLaunch(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments creates an object; any other argument count raises a Lua
		// error.
		if (count == 0)
		{
			Launch obj = new Launch();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Launch.New");
		return 0;
	}

	/// <summary>
	/// Push the type
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isInGame(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, Launch.isInGame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isNetAlreadyClose(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, Launch.isNetAlreadyClose);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isInGame(System.IntPtr L)
	{
		// The new value is read from stack index 3, and the setter returns 0 because it pushes
		// nothing back.
		Launch.isInGame = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int QuitGame(System.IntPtr L)
	{
		// The expected count is 0 because static calls take no receiver on the stack.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Launch.QuitGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isConnected(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = Launch.isConnected();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NetStart(System.IntPtr L)
	{
		// The single expected argument is the Launch receiver, so NetStart takes nothing else from
		// Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Launch obj = (Launch)LuaScriptMgr.GetNetObjectSelf(L, 1, "Launch");
		obj.NetStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Launch obj = (Launch)LuaScriptMgr.GetNetObjectSelf(L, 1, "Launch");
		obj.Update();
		return 0;
	}
}
