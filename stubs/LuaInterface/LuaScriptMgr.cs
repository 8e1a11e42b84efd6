// Stand-in for uLua's LuaScriptMgr: the game's Lua runtime (start, per-frame calls, calls by name, registration).
using System;
using LuaType = KeraLua.LuaType;
using LuaStatus = KeraLua.LuaStatus;
using LuaInterface;
using UnityEngine;
using KLua = KeraLua.Lua;

public partial class LuaScriptMgr
{
    /// The script Start runs: require "Main", read as Zero/Lua/Main.
    const string EntryScript = "Main";

    static LuaScriptMgr instance;

    /// Created on first use; TotalDestroy drops it.
    public static LuaScriptMgr Instance
    {
        get
        {
            if (instance == null) instance = new LuaScriptMgr();
            return instance;
        }
    }

    /// The open state; null before Start and after Destroy.
    public LuaState lua;

    /// Opens a state (closing a previous one), registers the delegate factory, runs the entry script.
    public void Start()
    {
        Destroy();
        lua = new LuaState();
        RegisterDelegates(lua.L);
        if (ReadScript(EntryScript) == null)
        {
            Debug.LogWarning("Lua entry script " + EntryScript + " not found");
            return;
        }
        CallGlobal("require", EntryScript);
    }

    public void Update()
    {
        if (lua == null) return;
        lua.FreeDeadRefs();
        CallGlobal("Update", Time.deltaTime, Time.unscaledDeltaTime);
    }

    public void LateUpdate()
    {
        CallGlobal("LateUpdate");
    }

    public void FixedUpdate()
    {
        CallGlobal("FixedUpdate", Time.fixedDeltaTime);
    }

    /// Calls a global function if the scripts define it; an error is logged.
    void CallGlobal(string name, params object[] args)
    {
        if (lua == null) return;
        KLua l = lua.lua;
        int top = l.GetTop();
        try
        {
            if (l.GetGlobal(name) == LuaType.Function) lua.CallTop(l, args, null);
        }
        catch (LuaException e)
        {
            Debug.LogError(e.Message);
        }
        finally
        {
            l.SetTop(top);
        }
    }

    /// Calls the function at a dotted path ("GameCourse.OnAppInited"): its results, or null when there is
    /// no such function or it fails (the error is logged).
    public object[] CallLuaFunction(string name, params object[] args)
    {
        if (lua == null) return null;
        KLua l = lua.lua;
        int top = l.GetTop();
        try
        {
            lua.PushPath(l, name);
            if (l.Type(-1) != LuaType.Function) return null;
            return lua.CallTop(l, args, null);
        }
        catch (LuaException e)
        {
            Debug.LogError(e.Message);
            return null;
        }
        finally
        {
            l.SetTop(top);
        }
    }

    /// Runs a chunk of Lua; its results. A syntax or run error is thrown as a LuaException.
    public object[] DoString(string chunk)
    {
        if (lua == null) Start();
        KLua l = lua.lua;
        int top = l.GetTop();
        try
        {
            if (l.LoadString(chunk, "chunk") != LuaStatus.OK) throw new LuaException(l.ToString(-1, false));
            return lua.CallTop(l, null, null);
        }
        finally
        {
            l.SetTop(top);
        }
    }

    public void Destroy()
    {
        if (lua == null) return;
        lua.Close();
        lua = null;
    }

    /// Closes the shared instance's state and drops the instance.
    public static void TotalDestroy()
    {
        if (instance == null) return;
        instance.Destroy();
        instance = null;
    }

    // The game's own parts the runtime calls (script list, delegate factory, wrapper binder) are joined in LuaBinding.cs.
    static partial void LoadScript(string name, ref byte[] code);
    static partial void RegisterDelegates(IntPtr L);
    static partial void BindWrap(IntPtr L, string key);
    static partial void CreateDelegate(Type t, LuaFunction func, ref Delegate d);

    internal static byte[] ReadScript(string name)
    {
        byte[] code = null;
        LoadScript(name, ref code);
        return code;
    }

    internal static void Bind(IntPtr L, string key)
    {
        BindWrap(L, key);
    }

    internal static Delegate MakeDelegate(Type t, LuaFunction func)
    {
        Delegate d = null;
        CreateDelegate(t, func, ref d);
        return d;
    }

    // ---- registration ----

    /// A class: its table at libName, methods in it, fields through getters and setters; members of the
    /// base types and those no wrapper lists are found behind it.
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
    {
        KLua l;
        LuaState.Get(L, out l).RegisterLib(l, libName, t, regs, fields, false);
    }

    /// An enum: its values as fields of the table, and IntToEnum.
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs)
    {
        KLua l;
        LuaState.Get(L, out l).RegisterLib(l, libName, t, regs, null, true);
    }
}

namespace LuaInterface
{
    public partial class LuaState
    {
        internal void RegisterLib(KLua l, string libName, Type t, LuaMethod[] regs, LuaField[] fields, bool isEnum)
        {
            int top = l.GetTop();
            try
            {
                PushRuntime(l, "lib");
                l.PushString(libName);
                PushChain(l, t);
                Call(l, 2, 1);
                int lib = l.GetTop();
                foreach (LuaMethod m in regs)
                {
                    // == is served for every type by the runtime.
                    if (m.name.StartsWith("__", StringComparison.Ordinal)) continue;
                    l.PushString(m.name);
                    if (isEnum && m.name != "IntToEnum") m.func(l.Handle);
                    else PushFunction(l, m.func);
                    l.RawSet(lib);
                }
                if (fields != null && fields.Length > 0)
                {
                    PushRuntime(l, "rec");
                    l.PushInteger(TypeId(t));
                    Call(l, 1, 1);
                    foreach (LuaField f in fields)
                    {
                        SetAccessor(l, "g", f.name, f.getter);
                        SetAccessor(l, "s", f.name, f.setter);
                    }
                }
                lastLib = libName;
            }
            finally
            {
                l.SetTop(top);
            }
        }

        void SetAccessor(KLua l, string table, string name, LuaCSFunction f)
        {
            if (f == null) return;
            l.PushString(table);
            l.RawGet(-2);
            l.PushString(name);
            PushFunction(l, f);
            l.RawSet(-3);
            l.Pop(1);
        }
    }
}
