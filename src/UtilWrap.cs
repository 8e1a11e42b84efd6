using System;
using LuaInterface;

/// <summary>
/// Lua binding for Util, which has no public members of its own: scripts get New and GetClassType.
/// </summary>
public class UtilWrap
{
    private static Type classType = typeof(Util);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateUtil),
            new LuaMethod("GetClassType", GetClassType),
        };
        LuaField[] fields = new LuaField[]
        {
        };
        LuaScriptMgr.RegisterLib(L, "Util", typeof(Util), methods, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateUtil(IntPtr L)
    {
        // New takes no arguments; any argument is an error rather than being ignored.
        if (LuaDLL.lua_gettop(L) == 0)
        {
            Util obj = new Util();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: Util.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
}
