// Stand-in for uLua's small LuaInterface types: LuaDLL, LuaTypes, LuaCSFunction, MonoPInvokeCallback.
using System;

namespace LuaInterface
{
    /// A C# function that Lua calls: it reads its arguments from L and returns how many results it pushed.
    public delegate int LuaCSFunction(IntPtr L);

    /// The Lua value types, numbered as Lua numbers them.
    public enum LuaTypes
    {
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
    }

    /// Marks a method that native code calls back (needed under ahead-of-time compilation; here a marker).
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    /// An error raised for Lua: by luaL_error inside a C# function, or by a failed Lua call.
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    /// The raw Lua calls the wrappers make.
    public static class LuaDLL
    {
        /// Never returns: the error travels as a managed exception up to the function Lua called,
        /// which hands it back to Lua to be raised there (a longjmp across managed frames is unsafe).
        public static int luaL_error(IntPtr L, string message)
        {
            throw new LuaException(message);
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)KeraLua.Lua.FromIntPtr(L).Type(index);
        }

        public static int lua_gettop(IntPtr L)
        {
            return KeraLua.Lua.FromIntPtr(L).GetTop();
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return KeraLua.Lua.FromIntPtr(L).ToNumber(index);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return KeraLua.Lua.FromIntPtr(L).ToBoolean(index);
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            KeraLua.Lua.FromIntPtr(L).PushNumber(number);
        }

        /// Pops the value on top into the table at tableIndex under the integer key.
        public static void lua_rawseti(IntPtr L, int tableIndex, int key)
        {
            KeraLua.Lua.FromIntPtr(L).RawSetInteger(tableIndex, key);
        }
    }
}
