/*
 * Connects Lua scripts to the static Global fields. Register builds a function table and a field
 * table of getter and setter callbacks, then hands both to LuaScriptMgr.RegisterLib under the name
 * Global. Each getter reads the current static value at the moment it is called and pushes it.
 * Each setter writes straight into the static field, so Lua and C# see one shared set of values,
 * and this class stores nothing of its own besides the cached Type. Construction from Lua is
 * refused, since Global is a static class.
 */
using System;
using System.Reflection;
using LuaInterface;

/// <summary>
/// Lua binding for the static class Global. Every field is static, so the accessors never read the
/// object in slot 1 and work on the class table itself.
/// </summary>
public class GlobalWrap
{
    /// <summary>
    /// Cached Type that GetClassType pushes, for Lua code that needs the System.Type of Global.
    /// </summary>
    private static Type classType = typeof(Global);

    public static void Register(IntPtr L)
    {
        // New and GetClassType are the only functions on the Lua Global table; New exists only to
        // turn a construction attempt into an error.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateGlobal),
            new LuaMethod("GetClassType", GetClassType),
        };
        // Each entry pairs the Lua key with its getter and setter. A field added to Global needs a
        // matching entry here before it gets these callbacks.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("assembly", get_assembly, set_assembly),
            new LuaField("isCheckUpdate", get_isCheckUpdate, set_isCheckUpdate),
            new LuaField("urlList", get_urlList, set_urlList),
            new LuaField("uname", get_uname, set_uname),
            new LuaField("account", get_account, set_account),
            new LuaField("ext", get_ext, set_ext),
            new LuaField("sdkPlatform", get_sdkPlatform, set_sdkPlatform),
            new LuaField("sdkPlatformId", get_sdkPlatformId, set_sdkPlatformId),
            new LuaField("rawFNPTag", get_rawFNPTag, set_rawFNPTag),
            new LuaField("rawFNPid", get_rawFNPid, set_rawFNPid),
        };
        // typeof(object) is passed as the base type, since Global derives from nothing else.
        LuaScriptMgr.RegisterLib(L, "Global", typeof(Global), methods, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateGlobal(IntPtr L)
    {
        // luaL_error raises a Lua error carrying this message, so a Lua call to New fails at the
        // caller instead of yielding an object.
        LuaDLL.luaL_error(L, "Global class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        // Returning 1 tells Lua that one value, the pushed Type, is the call's result; each getter
        // below follows the same rule.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_assembly(IntPtr L)
    {
        // Assembly and UrlList go through PushObject, the general object path, whereas the bool
        // and string fields use typed Push overloads.
        LuaScriptMgr.PushObject(L, Global.assembly);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_isCheckUpdate(IntPtr L)
    {
        LuaScriptMgr.Push(L, Global.isCheckUpdate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_urlList(IntPtr L)
    {
        LuaScriptMgr.PushObject(L, Global.urlList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_uname(IntPtr L)
    {
        LuaScriptMgr.Push(L, Global.uname);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_account(IntPtr L)
    {
        LuaScriptMgr.Push(L, Global.account);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ext(IntPtr L)
    {
        LuaScriptMgr.Push(L, Global.ext);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_sdkPlatform(IntPtr L)
    {
        LuaScriptMgr.Push(L, Global.sdkPlatform);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_sdkPlatformId(IntPtr L)
    {
        LuaScriptMgr.Push(L, Global.sdkPlatformId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_rawFNPTag(IntPtr L)
    {
        LuaScriptMgr.Push(L, Global.rawFNPTag);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_rawFNPid(IntPtr L)
    {
        LuaScriptMgr.Push(L, Global.rawFNPid);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_assembly(IntPtr L)
    {
        // Setters run as __newindex: (table, key, value), so the new value is at index 3.
        Global.assembly = (Assembly)LuaScriptMgr.GetNetObject(L, 3, typeof(Assembly));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_isCheckUpdate(IntPtr L)
    {
        // GetBoolean reads the value at index 3 as a bool; setting false from Lua changes
        // Global.isCheckUpdate for every later reader in C#.
        Global.isCheckUpdate = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_urlList(IntPtr L)
    {
        // Replaces the whole UrlList instance. The AppConst.Setting defaults are read only when a
        // UrlList is constructed, so the object passed from Lua supplies both URLs itself.
        Global.urlList = (Global.UrlList)LuaScriptMgr.GetNetObject(L, 3, typeof(Global.UrlList));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_uname(IntPtr L)
    {
        Global.uname = LuaScriptMgr.GetString(L, 3);
        // Setters return 0 because an assignment gives no value back to Lua.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_account(IntPtr L)
    {
        Global.account = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_ext(IntPtr L)
    {
        Global.ext = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_sdkPlatform(IntPtr L)
    {
        Global.sdkPlatform = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_sdkPlatformId(IntPtr L)
    {
        Global.sdkPlatformId = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_rawFNPTag(IntPtr L)
    {
        Global.rawFNPTag = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_rawFNPid(IntPtr L)
    {
        // Same pattern as the other string setters: the value at index 3 replaces the field and
        // nothing is pushed.
        Global.rawFNPid = LuaScriptMgr.GetString(L, 3);
        return 0;
    }
}
