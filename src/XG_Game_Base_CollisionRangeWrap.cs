    /*
     * Exposes the CollisionRange component to Lua as a library with read-write fields rangeObj,
     * permeability and onDestroyed, plus a read-only iradius. Register must run against a Lua
     * state before any script uses the library. It hands the method and field tables to
     * LuaScriptMgr, which sends each Lua read, write or call to one of the static callbacks below.
     * Every callback reads its arguments from the Lua stack and returns how many results it
     * pushed. Field accessors find the component at stack index 1, and setters find the assigned
     * value at index 3.
     */
    using System;
    using LuaInterface;

    public class XG_Game_Base_CollisionRangeWrap
    {
        public XG_Game_Base_CollisionRangeWrap() {}

        /// <summary>
        /// Cached type object that GetClassType returns on every call.
        /// </summary>
        private static Type classType = typeof(MELRAVO.Game.Base.CollisionRange);

        public static void Register(IntPtr L)
        {
            // "__eq" is a metamethod name, so this entry also handles the == operator between two
            // wrapped values.
            LuaMethod[] regs = new LuaMethod[]
            {
            new LuaMethod("New", _CreateXG_Game_Base_CollisionRange),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
            };

            // Each entry pairs a getter with a setter. A null setter, as for iradius, makes the
            // field read-only from Lua.
            LuaField[] fields = new LuaField[]
            {
            new LuaField("rangeObj", get_rangeObj, set_rangeObj),
            new LuaField("permeability", get_permeability, set_permeability),
            new LuaField("onDestroyed", get_onDestroyed, set_onDestroyed),
            new LuaField("iradius", get_iradius, null),
            };

            // The last argument registers UnityEngine.MonoBehaviour as the base type of this
            // library.
            LuaScriptMgr.RegisterLib(L, "MELRAVO.Game.Base.CollisionRange", typeof(MELRAVO.Game.Base.CollisionRange), regs, fields, typeof(UnityEngine.MonoBehaviour));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _CreateXG_Game_Base_CollisionRange(IntPtr L)
        {
            // Lua cannot construct this component, so New always raises a Lua error. In the Lua C
            // API luaL_error does not return normally, so the return below only completes the
            // method.
            LuaDLL.luaL_error(L, "MELRAVO.Game.Base.CollisionRange class does not have a constructor function");
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaScriptMgr.Push(L, classType);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_rangeObj(IntPtr L)
        {
            // Index 1 holds the value being indexed. A null result covers two cases: a plain Lua
            // table gets the unknown-member message, and any other value, such as nil, gets the
            // nil-index message.
            object o = LuaScriptMgr.GetLuaObject(L, 1);
            MELRAVO.Game.Base.CollisionRange obj = (MELRAVO.Game.Base.CollisionRange)o;

            if (obj == null)
            {
                LuaTypes types = LuaDLL.lua_type(L, 1);

                if (types == LuaTypes.LUA_TTABLE)
                    LuaDLL.luaL_error(L, "unknown member name rangeObj");
                else
                    LuaDLL.luaL_error(L, "attempt to index rangeObj on a nil value");
            }

            // This line is reached only with a non-null component, because luaL_error above does
            // not return.
            LuaScriptMgr.Push(L, obj.rangeObj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_permeability(IntPtr L)
        {
            object o = LuaScriptMgr.GetLuaObject(L, 1);
            MELRAVO.Game.Base.CollisionRange obj = (MELRAVO.Game.Base.CollisionRange)o;

            if (obj == null)
            {
                LuaTypes types = LuaDLL.lua_type(L, 1);

                if (types == LuaTypes.LUA_TTABLE)
                    LuaDLL.luaL_error(L, "unknown member name permeability");
                else
                    LuaDLL.luaL_error(L, "attempt to index permeability on a nil value");
            }

            LuaScriptMgr.Push(L, obj.permeability);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onDestroyed(IntPtr L)
        {
            object o = LuaScriptMgr.GetLuaObject(L, 1);
            MELRAVO.Game.Base.CollisionRange obj = (MELRAVO.Game.Base.CollisionRange)o;

            if (obj == null)
            {
                LuaTypes types = LuaDLL.lua_type(L, 1);

                if (types == LuaTypes.LUA_TTABLE)
                    LuaDLL.luaL_error(L, "unknown member name onDestroyed");
                else
                    LuaDLL.luaL_error(L, "attempt to index onDestroyed on a nil value");
            }

            LuaScriptMgr.Push(L, obj.onDestroyed);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_iradius(IntPtr L)
        {
            object o = LuaScriptMgr.GetLuaObject(L, 1);
            MELRAVO.Game.Base.CollisionRange obj = (MELRAVO.Game.Base.CollisionRange)o;

            if (obj == null)
            {
                LuaTypes types = LuaDLL.lua_type(L, 1);

                if (types == LuaTypes.LUA_TTABLE)
                    LuaDLL.luaL_error(L, "unknown member name iradius");
                else
                    LuaDLL.luaL_error(L, "attempt to index iradius on a nil value");
            }

            // Unlike the other getters, which use a typed Push overload, this one pushes iradius
            // through PushObject, the generic object path.
            LuaScriptMgr.PushObject(L, obj.iradius);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_rangeObj(IntPtr L)
        {
            // A setter uses the same null check, with the object at index 1, the field name at 2
            // and the assigned value at 3.
            object o = LuaScriptMgr.GetLuaObject(L, 1);
            MELRAVO.Game.Base.CollisionRange obj = (MELRAVO.Game.Base.CollisionRange)o;

            if (obj == null)
            {
                LuaTypes types = LuaDLL.lua_type(L, 1);

                if (types == LuaTypes.LUA_TTABLE)
                    LuaDLL.luaL_error(L, "unknown member name rangeObj");
                else
                    LuaDLL.luaL_error(L, "attempt to index rangeObj on a nil value");
            }

            // GetUnityObject converts the value at index 3 to a UnityEngine.Transform.
            obj.rangeObj = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_permeability(IntPtr L)
        {
            object o = LuaScriptMgr.GetLuaObject(L, 1);
            MELRAVO.Game.Base.CollisionRange obj = (MELRAVO.Game.Base.CollisionRange)o;

            if (obj == null)
            {
                LuaTypes types = LuaDLL.lua_type(L, 1);

                if (types == LuaTypes.LUA_TTABLE)
                    LuaDLL.luaL_error(L, "unknown member name permeability");
                else
                    LuaDLL.luaL_error(L, "attempt to index permeability on a nil value");
            }

            // The Lua number arrives as a double, and the int cast truncates toward zero, so
            // assigning 2.9 stores 2 and -1.5 stores -1.
            obj.permeability = (int)LuaScriptMgr.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onDestroyed(IntPtr L)
        {
            object o = LuaScriptMgr.GetLuaObject(L, 1);
            MELRAVO.Game.Base.CollisionRange obj = (MELRAVO.Game.Base.CollisionRange)o;

            if (obj == null)
            {
                LuaTypes types = LuaDLL.lua_type(L, 1);

                if (types == LuaTypes.LUA_TTABLE)
                    LuaDLL.luaL_error(L, "unknown member name onDestroyed");
                else
                    LuaDLL.luaL_error(L, "attempt to index onDestroyed on a nil value");
            }

            // The Lua type of the value picks the path: a Lua function is wrapped, and anything
            // else is converted to a .NET DestroyHandler.
            LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

            if (funcType2 != LuaTypes.LUA_TFUNCTION)
            {
                obj.onDestroyed = (MELRAVO.Game.Base.CollisionRange.DestroyHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(MELRAVO.Game.Base.CollisionRange.DestroyHandler));
            }
            else
            {
                // The wrapper lambda keeps this LuaFunction and the state pointer L from this
                // setter call, and it uses both whenever the handler later fires.
                LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
                obj.onDestroyed = (MELRAVO.Game.Base.CollisionRange param0) =>
                {
                    // BeginPCall records the stack top. The destroyed CollisionRange is then
                    // pushed as the one argument given by the 1 in PCall, and EndPCall receives
                    // the same recorded top.
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                };
            }


            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Lua_Eq(IntPtr L)
        {
            // Exactly two operands are required.
            LuaScriptMgr.CheckArgsCount(L, 2);
            // The `as` cast turns any value that is not a UnityEngine.Object into null. The
            // comparison then uses Unity's overloaded ==, which also treats a destroyed object as
            // equal to null.
            UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
            UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
            bool o = obj1 == obj2;
            LuaScriptMgr.Push(L, o);
            return 1;
        }
    }
