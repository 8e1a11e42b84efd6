/*
 * Makes LayerType's static layer-name strings, its MaxHeight integer and its three lookup helpers
 * reachable from Lua under Zero.Game.Consts.LayerType. Field getters push the current static value
 * and setters overwrite it, so a script assignment changes what all later C# readers of those
 * statics see. GetMask, GetLayer and GetLayerName require exactly one argument. Each converts that
 * argument from the Lua stack, calls the matching static method and pushes its int or string
 * result. New builds an instance only when it is called with no arguments.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_LayerTypeWrap
{
	public Zero_Game_Consts_LayerTypeWrap()
	{
	}

	/// <summary>
	/// Cached Type that GetClassType returns to Lua.
	/// </summary>
	private static Type classType = typeof(global::Zero.Game.Consts.LayerType);

	// Register
	public static void Register(IntPtr L)
	{
		// The names on the left are the keys scripts call on the library table; each one forwards
		// to the callback beside it.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetMask", GetMask),
			new LuaMethod("GetLayer", GetLayer),
			new LuaMethod("GetLayerName", GetLayerName),
			new LuaMethod("New", _CreateZero_Game_Consts_LayerType),
			new LuaMethod("GetClassType", GetClassType)
		};

		// Every entry is a static member, so none of these accessors reads an instance from the
		// stack.
		LuaField[] fields = new LuaField[] 
		{
			new LuaField("LAYER_DEFAULT", get_LAYER_DEFAULT, set_LAYER_DEFAULT),
			new LuaField("LAYER_MAINROLE", get_LAYER_MAINROLE, set_LAYER_MAINROLE),
			new LuaField("LAYER_RENDER", get_LAYER_RENDER, set_LAYER_RENDER),
			new LuaField("LAYER_BLOCKWALL", get_LAYER_BLOCKWALL, set_LAYER_BLOCKWALL),
			new LuaField("LAYER_GROUND1", get_LAYER_GROUND1, set_LAYER_GROUND1),
			new LuaField("LAYER_GROUND2", get_LAYER_GROUND2, set_LAYER_GROUND2),
			new LuaField("LAYER_UIEFFECT", get_LAYER_UIEFFECT, set_LAYER_UIEFFECT),
			new LuaField("LAYER_UI_LOW", get_LAYER_UI_LOW, set_LAYER_UI_LOW),
			new LuaField("LAYER_UI_MIDDLE", get_LAYER_UI_MIDDLE, set_LAYER_UI_MIDDLE),
			new LuaField("LAYER_UI_TOP", get_LAYER_UI_TOP, set_LAYER_UI_TOP),
			new LuaField("LAYER_UIMODEL", get_LAYER_UIMODEL, set_LAYER_UIMODEL),
			new LuaField("LAYER_T4M", get_LAYER_T4M, set_LAYER_T4M),
			new LuaField("LAYER_SLICE_SCENE", get_LAYER_SLICE_SCENE, set_LAYER_SLICE_SCENE),
			new LuaField("MaxHeight", get_MaxHeight, set_MaxHeight),
		};

		// typeof(object) is given as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.LayerType", typeof(global::Zero.Game.Consts.LayerType), methods, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateZero_Game_Consts_LayerType(IntPtr L)
	{
		// Counts the arguments on the Lua stack; zero is the only accepted call shape.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			var obj = new global::Zero.Game.Consts.LayerType();
			// The new instance is pushed with PushObject, while HitInfo's New uses PushValue.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Any argument count other than zero raises a Lua error that names the method; the return
		// 0 after it satisfies the callback signature.
		LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Consts.LayerType.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, Zero_Game_Consts_LayerTypeWrap.classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_DEFAULT(IntPtr L)
	{
		// Getters ignore the stack and read the static field directly, so the result is the same
		// whatever object or table the script indexes through.
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_DEFAULT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_MAINROLE(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_MAINROLE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_RENDER(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_RENDER);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_BLOCKWALL(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_BLOCKWALL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_GROUND1(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_GROUND1);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_GROUND2(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_GROUND2);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_UIEFFECT(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_UIEFFECT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_UI_LOW(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_UI_LOW);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_UI_MIDDLE(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_UI_MIDDLE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_UI_TOP(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_UI_TOP);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_UIMODEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_UIMODEL);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_T4M(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_T4M);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LAYER_SLICE_SCENE(IntPtr L)
	{
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.LAYER_SLICE_SCENE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_MaxHeight(IntPtr L)
	{
		// MaxHeight is pushed as a number, unlike the string layer fields.
		LuaScriptMgr.Push(L, global::Zero.Game.Consts.LayerType.MaxHeight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_DEFAULT(IntPtr L)
	{
        // Slot 3 holds the assigned value; this string replaces the static layer name for every C#
        // reader from then on.
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_DEFAULT = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_MAINROLE(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_MAINROLE = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_RENDER(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_RENDER = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_BLOCKWALL(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_BLOCKWALL = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_GROUND1(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_GROUND1 = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_GROUND2(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_GROUND2 = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_UIEFFECT(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_UIEFFECT = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_UI_LOW(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_UI_LOW = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_UI_MIDDLE(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_UI_MIDDLE = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_UI_TOP(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_UI_TOP = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_UIMODEL(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_UIMODEL = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_T4M(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_T4M = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_LAYER_SLICE_SCENE(IntPtr L)
	{
        string arg0 = LuaScriptMgr.GetString(L, 3);
		global::Zero.Game.Consts.LayerType.LAYER_SLICE_SCENE = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_MaxHeight(IntPtr L)
	{
        // The cast truncates toward zero, so 12.9 stores 12 and -3.5 stores -3.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 3);
		global::Zero.Game.Consts.LayerType.MaxHeight = arg0;
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetMask(IntPtr L)
	{
		// Exactly one argument is required, and other counts are rejected before the table is
		// read.
		LuaScriptMgr.CheckArgsCount(L, 1);
        // The argument must be a Lua table; it is passed whole to LayerType.GetMask, whose int
        // result is pushed back.
        LuaInterface.LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		int o = global::Zero.Game.Consts.LayerType.GetMask(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
        // Slot 1 is read as a string and passed to GetLayer, and the int it returns goes back to
        // Lua.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int o = global::Zero.Game.Consts.LayerType.GetLayer(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetLayerName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
        // The layer number is truncated to int, so 8.6 asks for layer 8; the resulting name string
        // is pushed as a Lua string.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = global::Zero.Game.Consts.LayerType.GetLayerName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
