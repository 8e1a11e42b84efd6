/*
 * Binds AppConst into Lua under the global name AppConst. Register builds a method table and a
 * field table and passes them to RegisterLib with object as the base type. Each callback reads
 * from the Lua state L, pushes its result and returns how many values it pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for AppConst: New, GetClassType and the server addresses (read-only; every field is static).
/// </summary>
public class AppConstWrap
{
    /// <summary>
    /// Cached in a static field, so GetClassType pushes the same Type object on every call.
    /// </summary>
    private static Type classType = typeof(AppConst);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateAppConst),
            new LuaMethod("GetClassType", GetClassType),
        };
        // Every getter is paired with a null setter, so Lua can read the three addresses but has
        // no setter to write them through.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("SocketAddress", get_SocketAddress, null),
            new LuaField("SocketPort", get_SocketPort, null),
            new LuaField("LoginUrl", get_LoginUrl, null),
        };
        LuaScriptMgr.RegisterLib(L, "AppConst", typeof(AppConst), methods, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateAppConst(IntPtr L)
    {
        // New takes no arguments; any argument is an error rather than being ignored.
        if (LuaDLL.lua_gettop(L) == 0)
        {
            // Every field of AppConst is static, so the new instance holds no data of its own.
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

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SocketAddress(IntPtr L)
    {
        LuaScriptMgr.Push(L, AppConst.SocketAddress);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SocketPort(IntPtr L)
    {
        // SocketPort is an int, so Lua receives a number here, while the other two getters push
        // strings.
        LuaScriptMgr.Push(L, AppConst.SocketPort);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LoginUrl(IntPtr L)
    {
        LuaScriptMgr.Push(L, AppConst.LoginUrl);
        return 1;
    }
}
