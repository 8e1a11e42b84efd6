/// <summary>
/// Exposes TweenLua, a wrapper around a DOTween Tween, to Lua scripts. Register maps each
/// script-visible name to a static callback. New builds a TweenLua from a single Tween argument.
/// Every other registered function except GetClassType is an instance method: it checks the
/// argument count, takes its receiver from stack slot 1 through GetNetObjectSelf, and calls the
/// same-named TweenLua method. Commands push nothing and return 0, while the Is* queries push one
/// bool and return 1. No fields are registered, so scripts can observe tween state only through
/// those queries.
/// </summary>
public class Zero_ZeroEngine_Lua_TweenLuaWrap
{
	public Zero_ZeroEngine_Lua_TweenLuaWrap() { }
	/// <summary>
	/// Computed once when the wrapper type is initialized and pushed by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(Zero.ZeroEngine.Lua.TweenLua);

	/// <summary>
	/// Each name in regs becomes the key scripts call, so renaming one changes the script-facing
	/// API.
	/// </summary>
	public static void Register(System.IntPtr L)
	{LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("Play", new LuaInterface.LuaCSFunction(Play)),
		new LuaMethod("Restart", new LuaInterface.LuaCSFunction(Restart)),
		new LuaMethod("PlayForward", new LuaInterface.LuaCSFunction(PlayForward)),
		new LuaMethod("PlayBackwards", new LuaInterface.LuaCSFunction(PlayBackwards)),
		new LuaMethod("Pause", new LuaInterface.LuaCSFunction(Pause)),
		new LuaMethod("IsActive", new LuaInterface.LuaCSFunction(IsActive)),
		new LuaMethod("IsPlaying", new LuaInterface.LuaCSFunction(IsPlaying)),
		new LuaMethod("IsComplete", new LuaInterface.LuaCSFunction(IsComplete)),
		new LuaMethod("Kill", new LuaInterface.LuaCSFunction(Kill)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateZero_ZeroEngine_Lua_TweenLua)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
	};

	LuaField[] fields = new LuaField[]{
	};

	LuaScriptMgr.RegisterLib(L, "Zero.ZeroEngine.Lua.TweenLua", typeof(Zero.ZeroEngine.Lua.TweenLua), regs, fields, typeof(object));}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateZero_ZeroEngine_Lua_TweenLua(System.IntPtr L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// New needs exactly one argument, which is fetched as a Tween; any other count raises a
		// Lua error.
		if (count == 1)
		{
			DG.Tweening.Tween arg0 = (DG.Tweening.Tween)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Tween));
			Zero.ZeroEngine.Lua.TweenLua obj = new Zero.ZeroEngine.Lua.TweenLua(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Zero.ZeroEngine.Lua.TweenLua.New");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		// A count of 1 is just the receiver, because method-call syntax such as t:Play() passes
		// the object itself as the first argument. GetNetObjectSelf reads that receiver from slot
		// 1 by type name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Lua.TweenLua obj = (Zero.ZeroEngine.Lua.TweenLua)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Lua.TweenLua");
		obj.Play();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Restart(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Lua.TweenLua obj = (Zero.ZeroEngine.Lua.TweenLua)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Lua.TweenLua");
		obj.Restart();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayForward(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Lua.TweenLua obj = (Zero.ZeroEngine.Lua.TweenLua)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Lua.TweenLua");
		obj.PlayForward();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayBackwards(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Lua.TweenLua obj = (Zero.ZeroEngine.Lua.TweenLua)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Lua.TweenLua");
		obj.PlayBackwards();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Lua.TweenLua obj = (Zero.ZeroEngine.Lua.TweenLua)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Lua.TweenLua");
		obj.Pause();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsActive(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Lua.TweenLua obj = (Zero.ZeroEngine.Lua.TweenLua)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Lua.TweenLua");
		// Each query pushes a single bool and returns 1, unlike the command methods above, which
		// return 0.
		bool o = obj.IsActive();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsPlaying(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Lua.TweenLua obj = (Zero.ZeroEngine.Lua.TweenLua)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Lua.TweenLua");
		bool o = obj.IsPlaying();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsComplete(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Zero.ZeroEngine.Lua.TweenLua obj = (Zero.ZeroEngine.Lua.TweenLua)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Lua.TweenLua");
		bool o = obj.IsComplete();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Kill(System.IntPtr L)
	{
		// Kill is the only wrapped instance method that takes a second argument: a bool in slot 2,
		// passed straight to TweenLua.Kill.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Zero.ZeroEngine.Lua.TweenLua obj = (Zero.ZeroEngine.Lua.TweenLua)LuaScriptMgr.GetNetObjectSelf(L, 1, "Zero.ZeroEngine.Lua.TweenLua");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Kill(arg0);
		return 0;
	}
}
