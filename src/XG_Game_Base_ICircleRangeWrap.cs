    /*
     * Exposes an ICircleRange value to Lua with two read-only fields, center and radius, and no
     * working constructor. Register must run on the state before scripts use it, and it passes
     * null as the base type, so no parent library is named.
     */
    using System;
    using LuaInterface;

    public class XG_Game_Base_ICircleRangeWrap
    {
        public XG_Game_Base_ICircleRangeWrap() {}

        private static Type classType = typeof(MELRAVO.Game.Base.ICircleRange);

        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]
            {
            new LuaMethod("New", _CreateXG_Game_Base_ICircleRange),
            new LuaMethod("GetClassType", GetClassType),
            };

            // Both setters are null, so Lua can read center and radius but cannot assign them.
            LuaField[] fields = new LuaField[]
            {
            new LuaField("center", get_center, null),
            new LuaField("radius", get_radius, null),
            };

            LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Base.ICircleRange", typeof(MELRAVO.Game.Base.ICircleRange), regs, fields, null);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _CreateXG_Game_Base_ICircleRange(IntPtr L)
        {
            // New always raises a Lua error, so this library cannot create instances. The return
            // only completes the method.
            LuaDLL.luaL_error(L, "MELRAVO.Game.Base.ICircleRange class does not have a constructor function");
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaScriptMgr.Push(L, classType);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_center(IntPtr L)
        {
            // The value at index 1 is cast to the interface type. A null result raises the table
            // or nil message before center is read.
            object o = LuaScriptMgr.GetLuaObject(L, 1);
            MELRAVO.Game.Base.ICircleRange obj = (MELRAVO.Game.Base.ICircleRange)o;

            if (obj == null)
            {
                LuaTypes types = LuaDLL.lua_type(L, 1);

                if (types == LuaTypes.LUA_TTABLE)
                    LuaDLL.luaL_error(L, "unknown member name center");
                else
                    LuaDLL.luaL_error(L, "attempt to index center on a nil value");
            }

            LuaScriptMgr.Push(L, obj.center);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_radius(IntPtr L)
        {
            object o = LuaScriptMgr.GetLuaObject(L, 1);
            MELRAVO.Game.Base.ICircleRange obj = (MELRAVO.Game.Base.ICircleRange)o;

            if (obj == null)
            {
                LuaTypes types = LuaDLL.lua_type(L, 1);

                if (types == LuaTypes.LUA_TTABLE)
                    LuaDLL.luaL_error(L, "unknown member name radius");
                else
                    LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
            }

            // radius goes out through the same typed Push path as center and returns one result.
            LuaScriptMgr.Push(L, obj.radius);
            return 1;
        }
    }
