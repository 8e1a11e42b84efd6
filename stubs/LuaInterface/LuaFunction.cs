// Stand-in for uLua's LuaFunction and LuaTable: C# handles on live Lua values.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using KeraLua;
using KLua = KeraLua.Lua;

namespace LuaInterface
{
    /// A Lua value that C# holds through a registry reference.
    public abstract class LuaBase
    {
        internal LuaState owner;
        internal int reference;

        internal LuaBase(LuaState owner, int reference)
        {
            this.owner = owner;
            this.reference = reference;
        }

        ~LuaBase()
        {
            if (owner.IsOpen) owner.QueueUnref(reference);
        }

        /// Pushes the value on the state's main thread; false when the state is closed.
        internal bool Push(out KLua l)
        {
            l = owner.lua;
            if (l == null) return false;
            l.RawGetInteger(LuaRegistry.Index, reference);
            return true;
        }

        /// Two handles are equal when they hold the same Lua value.
        public override bool Equals(object o)
        {
            LuaBase b = o as LuaBase;
            if (b == null || b.owner != owner) return false;
            if (b.reference == reference) return true;
            KLua l;
            if (!Push(out l)) return false;
            b.Push(out l);
            bool same = l.RawEqual(-1, -2);
            l.Pop(2);
            return same;
        }

        public override int GetHashCode()
        {
            KLua l;
            if (!Push(out l)) return reference;
            int h = l.ToPointer(-1).GetHashCode();
            l.Pop(1);
            return h;
        }
    }

    public class LuaFunction : LuaBase
    {
        internal LuaFunction(LuaState owner, int reference) : base(owner, reference) { }

        public IntPtr GetLuaState()
        {
            return owner.L;
        }

        /// Pushes the error handler and the function; the caller pushes the arguments. Returns the old top.
        public int BeginPCall()
        {
            KLua l = owner.lua;
            if (l == null) throw new LuaException("the Lua state of this function is closed");
            int top = l.GetTop();
            l.CheckStack(2);
            owner.PushRuntime(l, "traceback");
            l.RawGetInteger(LuaRegistry.Index, reference);
            LuaState.callTarget = owner;
            return top;
        }

        /// Calls with the args pushed since BeginPCall; a Lua error is thrown as a LuaException.
        public void PCall(int oldTop, int args)
        {
            LuaState.callTarget = null;
            KLua l = owner.lua;
            if (l.PCall(args, -1, oldTop + 1) != LuaStatus.OK)
            {
                string msg = l.ToString(-1, false);
                l.SetTop(oldTop);
                throw new LuaException(msg);
            }
        }

        /// The results of the last PCall. The first is converted to the caller's return type where it
        /// fits, as callers unbox it straight to that type (a Lua number read as float, int, char ...).
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] PopValues(int oldTop)
        {
            KLua l = owner.lua;
            object[] r = owner.PopResults(l, oldTop + 1, CallerType());
            l.SetTop(oldTop);
            return r;
        }

        public void EndPCall(int oldTop)
        {
            LuaState.callTarget = null;
            KLua l = owner.lua;
            if (l != null) l.SetTop(oldTop);
        }

        /// Calls the function; its results, the first converted to the caller's return type where it fits.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] Call(params object[] args)
        {
            KLua l;
            if (!Push(out l)) return null;
            return owner.CallTop(l, args, CallerType());
        }

        /// The return type of the method that called Call or PopValues, when it is a plain value type or string.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Type CallerType()
        {
            MethodInfo m = new StackFrame(2, false).GetMethod() as MethodInfo;
            if (m == null) return null;
            Type t = m.ReturnType;
            return t.IsValueType && t != typeof(void) || t == typeof(string) ? t : null;
        }
    }

    public class LuaTable : LuaBase
    {
        internal LuaTable(LuaState owner, int reference) : base(owner, reference) { }

        /// The array part (1..n) with each value converted to T.
        public T[] ToArray<T>()
        {
            KLua l;
            if (!Push(out l)) return null;
            try
            {
                return (T[])owner.ToType(l, -1, typeof(T[]));
            }
            finally
            {
                l.Pop(1);
            }
        }
    }
}
