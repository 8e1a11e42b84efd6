using System;
using LuaInterface;

/// <summary>
/// Lua binding for AppConst, which has no public members of its own: scripts get New and GetClassType.
/// </summary>
public class AppConstWrap
{
    private static Type classType = typeof(AppConst);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateAppConst),
            new LuaMethod("GetClassType", GetClassType),
        };
        LuaField[] fields = new LuaField[]
        {
        };
        LuaScriptMgr.RegisterLib(L, "AppConst", typeof(AppConst), methods, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateAppConst(IntPtr L)
    {
        // New takes no arguments; any argument is an error rather than being ignored.
        if (LuaDLL.lua_gettop(L) == 0)
        {
            AppConst obj = new AppConst();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: AppConst.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
}
