/*
 * Gives Lua read access to the static flags of GameDefine and a way to construct it. Register
 * builds two tables: the methods New and GetClassType, and fields that each have a getter and a
 * null setter. It passes both to LuaScriptMgr.RegisterLib with object as the base type. Each field
 * getter reads the GameDefine value at the moment Lua accesses it, while New checks the argument
 * count before constructing.
 */
using System;
using LuaInterface;

public class Zero_Game_Consts_GameDefineWrap
{
    public Zero_Game_Consts_GameDefineWrap()
    {
    }

    /// <summary>
    /// Cached once so GetClassType pushes the same Type object on each call.
    /// </summary>
    private static Type classType = typeof(global::Zero.Game.Consts.GameDefine);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New", _CreateZero_Game_Consts_GameDefine),
            new LuaMethod("GetClassType", GetClassType),
        };

        // The null third argument gives each field no setter, so Lua code can read these names but
        // has no assignment path through this table.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("LOAD_ASSETBUNDLE", get_LOAD_ASSETBUNDLE, null),
            new LuaField("GAME_PUBLISH", get_GAME_PUBLISH, null),
            new LuaField("GAME_PUBLISH_NOTSHOWDEBUG", get_GAME_PUBLISH_NOTSHOWDEBUG, null),
            new LuaField("GAME_DEV_PUBLISH", get_GAME_DEV_PUBLISH, null),
            new LuaField("GAME_BETA_PUBLISH", get_GAME_BETA_PUBLISH, null),
            new LuaField("GAME_TEST_PUBLISH", get_GAME_TEST_PUBLISH, null),
            new LuaField("GAME_STABLE_PUBLISH", get_GAME_STABLE_PUBLISH, null),
            new LuaField("UNITY_EDITOR", get_UNITY_EDITOR, null),
            new LuaField("UNITY_IPHONE", get_UNITY_IPHONE, null),
            new LuaField("UNITY_ANDROID", get_UNITY_ANDROID, null),
            new LuaField("UNITY_STANDALONE_WIN", get_UNITY_STANDALONE_WIN, null),
            new LuaField("INNER_ENV", get_INNER_ENV, null),
        };

        LuaScriptMgr.RegisterLib(L, "Zero.Game.Consts.GameDefine", typeof(global::Zero.Game.Consts.GameDefine), regs, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateZero_Game_Consts_GameDefine(IntPtr L)
    {
        // lua_gettop gives the argument count. Zero.Game.Consts.GameDefine.New() yields 0 and
        // constructs, while the colon form :New() passes the table as self, yields 1 and takes the
        // error branch.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            global::Zero.Game.Consts.GameDefine obj = new global::Zero.Game.Consts.GameDefine();
            // PushObject places the new instance on the Lua stack; returning 1 reports that single
            // result.
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // luaL_error raises a Lua error instead of returning normally, so the return 0 below
            // only satisfies C#'s rule that every path returns a value.
            LuaDLL.luaL_error(L, "invalid arguments to method: Zero.Game.Consts.GameDefine.New");
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached System.Type rather than an instance, so Lua receives the type itself.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LOAD_ASSETBUNDLE(IntPtr L)
    {
        // Like every field getter below, this reads the static member on each access, so Lua sees
        // the value at read time and nothing is copied at registration.
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.LOAD_ASSETBUNDLE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GAME_PUBLISH(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.GAME_PUBLISH);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GAME_PUBLISH_NOTSHOWDEBUG(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.GAME_PUBLISH_NOTSHOWDEBUG);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GAME_DEV_PUBLISH(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.GAME_DEV_PUBLISH);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GAME_BETA_PUBLISH(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.GAME_BETA_PUBLISH);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GAME_TEST_PUBLISH(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.GAME_TEST_PUBLISH);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GAME_STABLE_PUBLISH(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.GAME_STABLE_PUBLISH);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UNITY_EDITOR(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.UNITY_EDITOR);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UNITY_IPHONE(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.UNITY_IPHONE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UNITY_ANDROID(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.UNITY_ANDROID);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UNITY_STANDALONE_WIN(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.UNITY_STANDALONE_WIN);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_INNER_ENV(IntPtr L)
    {
        LuaScriptMgr.Push(L, global::Zero.Game.Consts.GameDefine.INNER_ENV);
        return 1;
    }
}
