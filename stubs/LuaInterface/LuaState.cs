// Stand-in for uLua's LuaState: one Lua state over KeraLua, the C# objects Lua holds, and the functions Lua calls.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using KLua = KeraLua.Lua;

namespace LuaInterface
{
    public partial class LuaState
    {
        /// The main thread of the state.
        public IntPtr L;
        internal KLua lua;

        const int Magic = 0x4C554F42;
        int runtimeRef, objectsRef, wrapRef, tracebackRef;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeHandles = new Stack<int>();
        readonly Dictionary<object, int> handles = new Dictionary<object, int>(new Identity());
        readonly Dictionary<Type, int> metatables = new Dictionary<Type, int>();
        readonly List<int> deadRefs = new List<int>();
        /// Import keys bound in this state, with the class table each registered.
        internal readonly Dictionary<string, string> imported = new Dictionary<string, string>();
        internal string lastLib;

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static LuaState lastState;
        /// While a LuaFunction's arguments are pushed (BeginPCall to PCall), every push goes to its state,
        /// whichever thread the caller captured.
        internal static LuaState callTarget;

        // One native entry for every C# function; upvalue 1 says which.
        static readonly KeraLua.LuaFunction dispatch = Dispatch;
        static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
        static readonly Dictionary<LuaCSFunction, int> functionIds = new Dictionary<LuaCSFunction, int>();
        static readonly List<Type> types = new List<Type>();
        static readonly Dictionary<Type, int> typeIds = new Dictionary<Type, int>();

        public LuaState()
        {
            lua = new KLua(true);
            lua.Encoding = Encoding.UTF8;
            L = lua.Handle;
            states[L] = this;
            if (lua.LoadString(LuaRuntime.Source, "=runtime") != LuaStatus.OK)
            {
                throw new LuaException(lua.ToString(-1, false));
            }
            lua.NewTable();
            Helper("rget", LuaReflection.Get);
            Helper("rset", LuaReflection.Set);
            Helper("rsget", LuaReflection.StaticGet);
            Helper("rsset", LuaReflection.StaticSet);
            Helper("rcall", LuaReflection.CallObject);
            Helper("rop", LuaReflection.Operator);
            Helper("tostr", LuaReflection.ToText);
            Helper("eq", LuaReflection.Equal);
            Helper("gc", Collect);
            Helper("readscript", ReadScript);
            Helper("import", Import);
            Helper("log", Log);
            if (lua.PCall(1, 1, 0) != LuaStatus.OK)
            {
                throw new LuaException(lua.ToString(-1, false));
            }
            runtimeRef = lua.Ref(LuaRegistry.Index);
            objectsRef = RuntimeRef("objects");
            wrapRef = RuntimeRef("wrap");
            tracebackRef = RuntimeRef("traceback");
        }

        void Helper(string name, LuaCSFunction f)
        {
            lua.PushString(name);
            PushRaw(lua, f);
            lua.RawSet(-3);
        }

        int RuntimeRef(string name)
        {
            PushRuntime(lua, name);
            return lua.Ref(LuaRegistry.Index);
        }

        /// Pushes a field of the runtime table.
        internal void PushRuntime(KLua l, string name)
        {
            l.RawGetInteger(LuaRegistry.Index, runtimeRef);
            l.PushString(name);
            l.RawGet(-2);
            l.Remove(-2);
        }

        internal bool IsOpen { get { return lua != null; } }

        public void Close()
        {
            if (lua == null) return;
            if (callTarget == this) callTarget = null;
            lua.Close();
            states.Remove(L);
            if (lastState == this) lastState = null;
            lua = null;
            objects.Clear();
            freeHandles.Clear();
            handles.Clear();
            metatables.Clear();
        }

        /// The state a thread belongs to, and the KeraLua view of that thread.
        internal static LuaState Get(IntPtr L, out KLua l)
        {
            LuaState s = callTarget;
            if (s != null)
            {
                l = s.lua;
                return s;
            }
            l = KLua.FromIntPtr(L);
            IntPtr main = l.MainThread.Handle;
            s = lastState;
            if (s != null && s.L == main) return s;
            if (!states.TryGetValue(main, out s)) throw new LuaException("no open Lua state");
            lastState = s;
            return s;
        }

        // ---- C# functions called from Lua ----

        static int Dispatch(IntPtr L)
        {
            KLua l = KLua.FromIntPtr(L);
            int id = (int)l.ToInteger(KLua.UpValueIndex(1));
            // A finalizer may run here while a LuaFunction's arguments are pushed: keep that redirect.
            LuaState target = callTarget;
            callTarget = null;
            try
            {
                int n = functions[id](L);
                l.CheckStack(1);
                l.PushBoolean(true);
                l.Insert(-n - 1);
                return n + 1;
            }
            catch (Exception e)
            {
                l.CheckStack(2);
                l.PushBoolean(false);
                l.PushString(ErrorText(e));
                return 2;
            }
            finally
            {
                callTarget = target;
            }
        }

        internal static string ErrorText(Exception e)
        {
            while (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            return e is LuaException ? e.Message : e.ToString();
        }

        static int FunctionId(LuaCSFunction f)
        {
            int id;
            if (!functionIds.TryGetValue(f, out id))
            {
                id = functions.Count;
                functions.Add(f);
                functionIds[f] = id;
            }
            return id;
        }

        /// Pushes f as a bare C closure: it returns true and its results, or false and a message.
        static void PushRaw(KLua l, LuaCSFunction f)
        {
            l.PushInteger(FunctionId(f));
            l.PushCClosure(dispatch, 1);
        }

        /// Pushes f as a Lua function that raises, in Lua, the error f reports.
        internal void PushFunction(KLua l, LuaCSFunction f)
        {
            l.RawGetInteger(LuaRegistry.Index, wrapRef);
            PushRaw(l, f);
            Call(l, 1, 1);
        }

        /// Calls the function below the nargs arguments on top, with a traceback; a Lua error becomes a LuaException.
        internal void Call(KLua l, int nargs, int nresults)
        {
            int f = l.GetTop() - nargs;
            l.RawGetInteger(LuaRegistry.Index, tracebackRef);
            l.Insert(f);
            LuaStatus status = l.PCall(nargs, nresults, f);
            if (status != LuaStatus.OK)
            {
                string msg = l.ToString(-1, false);
                l.SetTop(f - 1);
                throw new LuaException(msg);
            }
            l.Remove(f);
        }

        /// Runs the function at top with the given arguments; its results as C# values.
        internal object[] CallTop(KLua l, object[] args, Type first)
        {
            int f = l.GetTop();
            int n = args == null ? 0 : args.Length;
            l.CheckStack(n + 2);
            for (int i = 0; i < n; i++) PushVar(l, args[i]);
            Call(l, n, -1);
            return PopResults(l, f - 1, first);
        }

        /// The values above top as C# values (the first converted to `first` when it fits); the stack is cut back to top.
        internal object[] PopResults(KLua l, int top, Type first)
        {
            int n = l.GetTop() - top;
            object[] r = new object[n];
            for (int i = 0; i < n; i++)
            {
                int idx = top + 1 + i;
                r[i] = i == 0 && first != null && Fits(l, idx, first, false) ? ToType(l, idx, first) : ToVar(l, idx);
            }
            l.SetTop(top);
            return r;
        }

        static int ReadScript(IntPtr L)
        {
            KLua l = KLua.FromIntPtr(L);
            byte[] code = LuaScriptMgr.ReadScript(l.ToString(1, false));
            if (code == null)
            {
                l.PushNil();
                return 1;
            }
            int skip = code.Length >= 3 && code[0] == 0xEF && code[1] == 0xBB && code[2] == 0xBF ? 3 : 0;
            if (skip > 0)
            {
                byte[] rest = new byte[code.Length - skip];
                Array.Copy(code, skip, rest, 0, rest.Length);
                code = rest;
            }
            l.PushBuffer(code);
            return 1;
        }

        static int Log(IntPtr L)
        {
            UnityEngine.Debug.Log(KLua.FromIntPtr(L).ToString(1, false));
            return 0;
        }

        /// Lua's import(key): binds the wrapper LuaBinder knows by key ('.' may stand for '_'), once per state.
        static int Import(IntPtr L)
        {
            KLua l;
            LuaState s = Get(L, out l);
            string key = l.ToString(1, false);
            if (key == null) throw new LuaException("import: a key string expected");
            key = key.Replace('.', '_');
            string lib;
            if (!s.imported.TryGetValue(key, out lib))
            {
                s.lastLib = null;
                LuaScriptMgr.Bind(L, key);
                lib = s.lastLib;
                s.imported[key] = lib;
            }
            if (lib == null)
            {
                l.PushNil();
                return 1;
            }
            s.PushRuntime(l, "getpath");
            l.PushString(lib);
            s.Call(l, 1, 1);
            return 1;
        }

        // ---- objects ----

        /// Pushes a C# object as userdata: one userdata per live reference object (and per enum value),
        /// with the metatable of its type.
        internal void PushObject(KLua l, object o)
        {
            Type t = o.GetType();
            bool keyed = !t.IsValueType || t.IsEnum;
            int h;
            l.CheckStack(4);
            if (keyed && handles.TryGetValue(o, out h))
            {
                l.RawGetInteger(LuaRegistry.Index, objectsRef);
                if (l.RawGetInteger(-1, h) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            if (freeHandles.Count > 0)
            {
                h = freeHandles.Pop();
                objects[h] = o;
            }
            else
            {
                h = objects.Count;
                objects.Add(o);
            }
            if (keyed) handles[o] = h;
            IntPtr p = l.NewUserData(8);
            Marshal.WriteInt32(p, Magic);
            Marshal.WriteInt32(p, 4, h);
            PushMetatable(l, t);
            l.SetMetaTable(-2);
            if (keyed)
            {
                l.RawGetInteger(LuaRegistry.Index, objectsRef);
                l.PushCopy(-2);
                l.RawSetInteger(-2, h);
                l.Pop(1);
            }
        }

        int Handle(KLua l, int idx)
        {
            if (l.Type(idx) != LuaType.UserData || l.RawLen(idx) != 8) return -1;
            IntPtr p = l.ToUserData(idx);
            if (Marshal.ReadInt32(p) != Magic) return -1;
            int h = Marshal.ReadInt32(p, 4);
            return h < objects.Count ? h : -1;
        }

        /// The C# object a userdata holds; null for anything else.
        internal object ToObject(KLua l, int idx)
        {
            int h = Handle(l, idx);
            return h < 0 ? null : objects[h];
        }

        /// Replaces the value a userdata holds (a struct written back after a change).
        internal void SetObject(KLua l, int idx, object o)
        {
            int h = Handle(l, idx);
            if (h >= 0) objects[h] = o;
        }

        static int Collect(IntPtr L)
        {
            KLua l;
            LuaState s = Get(L, out l);
            int h = s.Handle(l, 1);
            if (h < 0) return 0;
            object o = s.objects[h];
            s.objects[h] = null;
            s.freeHandles.Push(h);
            int cur;
            if (o != null && s.handles.TryGetValue(o, out cur) && cur == h) s.handles.Remove(o);
            return 0;
        }

        internal static int TypeId(Type t)
        {
            int id;
            if (!typeIds.TryGetValue(t, out id))
            {
                id = types.Count + 1;
                types.Add(t);
                typeIds[t] = id;
            }
            return id;
        }

        internal static Type TypeOf(long id)
        {
            return id >= 1 && id <= types.Count ? types[(int)id - 1] : null;
        }

        /// Pushes {id of t, id of its base, ...} down to object.
        internal static void PushChain(KLua l, Type t)
        {
            l.NewTable();
            int i = 1;
            for (Type c = t; c != null; c = c.BaseType)
            {
                l.PushInteger(TypeId(c));
                l.RawSetInteger(-2, i++);
            }
        }

        void PushMetatable(KLua l, Type t)
        {
            int r;
            if (!metatables.TryGetValue(t, out r))
            {
                PushRuntime(l, "meta");
                PushChain(l, t);
                Call(l, 1, 1);
                r = l.Ref(LuaRegistry.Index);
                metatables[t] = r;
            }
            l.RawGetInteger(LuaRegistry.Index, r);
        }

        // ---- references held by C# (LuaFunction, LuaTable) ----

        internal int Ref(KLua l, int idx)
        {
            FreeDeadRefs();
            l.PushCopy(idx);
            return l.Ref(LuaRegistry.Index);
        }

        /// Called from finalizers: the reference is released later, on the thread that runs Lua.
        internal void QueueUnref(int reference)
        {
            lock (deadRefs) deadRefs.Add(reference);
        }

        internal void FreeDeadRefs()
        {
            if (lua == null || deadRefs.Count == 0) return;
            lock (deadRefs)
            {
                foreach (int r in deadRefs) lua.Unref(LuaRegistry.Index, r);
                deadRefs.Clear();
            }
        }

        // ---- globals by dotted path ----

        /// The value at a dotted global path such as "LoginControl.Login".
        public object this[string path]
        {
            get
            {
                KLua l = lua;
                int top = l.GetTop();
                PushPath(l, path);
                object o = ToVar(l, -1);
                l.SetTop(top);
                return o;
            }
            set
            {
                KLua l = lua;
                int top = l.GetTop();
                PushRuntime(l, "setpath");
                l.PushString(path);
                PushVar(l, value);
                try
                {
                    Call(l, 2, 0);
                }
                finally
                {
                    l.SetTop(top);
                }
            }
        }

        public LuaFunction GetFunction(string path)
        {
            return this[path] as LuaFunction;
        }

        internal void PushPath(KLua l, string path)
        {
            int top = l.GetTop();
            PushRuntime(l, "getpath");
            l.PushString(path);
            try
            {
                Call(l, 1, 1);
            }
            catch (LuaException)
            {
                l.SetTop(top);
                l.PushNil();
            }
        }

        sealed class Identity : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o is Enum ? o.GetHashCode() ^ o.GetType().GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
