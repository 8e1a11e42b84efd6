/*
 * Exposes System.IO.BinaryWriter to Lua scripts through the LuaInterface bridge. Register builds a
 * table of static callbacks and read-only property getters and hands it to
 * LuaScriptMgr.RegisterLib under the name "System.IO.BinaryWriter", so it must run before scripts
 * can call New, Write or the other entries. Each callback reads its arguments from the Lua stack
 * of state L, calls the matching BinaryWriter member, pushes any result and returns how many
 * values it pushed. Calls with an unsupported argument count or type combination end in
 * luaL_error.
 */
using System;
using LuaInterface;

public class System_IO_BinaryWriterWrap
{
	public System_IO_BinaryWriterWrap()
	{
	}

    /// <summary>
    /// Cached Type object that GetClassType pushes back to Lua.
    /// </summary>
    private static System.Type classType = typeof(System.IO.BinaryWriter);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Close", Close),
			new LuaMethod("Flush", Flush),
			new LuaMethod("Seek", Seek),
			new LuaMethod("Write", Write),
			new LuaMethod("New", _CreateSystem_IO_BinaryWriter),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Both fields pass null as the setter, so Null and BaseStream can be read from Lua but not
		// assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Null", get_Null, null),
			new LuaField("BaseStream", get_BaseStream, null),
		};

		LuaScriptMgr.RegisterLib(L, "System.IO.BinaryWriter", typeof(System.IO.BinaryWriter), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystem_IO_BinaryWriter(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The constructor overload is picked by argument count alone: one argument gives
		// BinaryWriter(stream), which uses UTF-8, and two gives BinaryWriter(stream, encoding).
		if (count == 1)
		{
			System.IO.Stream arg0 = (System.IO.Stream)LuaScriptMgr.GetNetObject(L, 1, typeof(System.IO.Stream));
			System.IO.BinaryWriter obj = new System.IO.BinaryWriter(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 2)
		{
			System.IO.Stream arg0 = (System.IO.Stream)LuaScriptMgr.GetNetObject(L, 1, typeof(System.IO.Stream));
			System.Text.Encoding arg1 = (System.Text.Encoding)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Text.Encoding));
			System.IO.BinaryWriter obj = new System.IO.BinaryWriter(arg0, arg1);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// Any other count, such as zero or three arguments, reaches this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: System.IO.BinaryWriter.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Null(IntPtr L)
	{
		// Null is static, so no self argument is read from the stack.
		LuaScriptMgr.PushObject(L, System.IO.BinaryWriter.Null);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BaseStream(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.BinaryWriter o = (System.IO.BinaryWriter)obj;

		// A missing writer gets one of two messages: a table in slot 1 is reported as lacking the
		// member, and any other value is reported as a nil index.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BaseStream");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BaseStream on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, o.BaseStream);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		// Exactly one argument, the writer itself, as in writer:Close().
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.IO.BinaryWriter obj = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.BinaryWriter");
		obj.Close();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Flush(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.IO.BinaryWriter obj = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.BinaryWriter");
		obj.Flush();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Seek(IntPtr L)
	{
		// Three stack slots: the writer, the offset and the origin.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.IO.BinaryWriter obj = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.BinaryWriter");
		// The Lua number is truncated by the cast, so an offset of 3.7 becomes 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.IO.SeekOrigin arg1 = (System.IO.SeekOrigin)LuaScriptMgr.GetNetObject(L, 3, typeof(System.IO.SeekOrigin));
		long o = obj.Seek(arg0, arg1);
		// The new stream position is returned to Lua as a long.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Write(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Overloads are tried in order and the first CheckTypes match wins, so a Lua number goes
		// to Write(double) and is written as an eight-byte double, not as an integer.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.IO.BinaryWriter), typeof(double)))
		{
			System.IO.BinaryWriter obj = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.BinaryWriter");
			double arg0 = (double)LuaDLL.lua_tonumber(L, 2);
			obj.Write(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.IO.BinaryWriter), typeof(string)))
		{
			System.IO.BinaryWriter obj = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.BinaryWriter");
			// BinaryWriter writes a string with a length prefix before its encoded bytes.
			string arg0 = LuaScriptMgr.GetString(L, 2);
			obj.Write(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.IO.BinaryWriter), typeof(char[])))
		{
			System.IO.BinaryWriter obj = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.BinaryWriter");
			// The Lua array is converted element by element into a char array before writing.
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			obj.Write(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.IO.BinaryWriter), typeof(byte[])))
		{
			System.IO.BinaryWriter obj = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.BinaryWriter");
			byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
			obj.Write(arg0);
			return 0;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.IO.BinaryWriter), typeof(byte[]), typeof(int), typeof(int)))
		{
			System.IO.BinaryWriter obj = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.BinaryWriter");
			byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
			// Offset and count are truncated to int, so Write(buf, 2, 3) writes the elements at
			// indices 2, 3 and 4.
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
			obj.Write(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.IO.BinaryWriter), typeof(char[]), typeof(int), typeof(int)))
		{
			System.IO.BinaryWriter obj = (System.IO.BinaryWriter)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.BinaryWriter");
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
			obj.Write(arg0, arg1, arg2);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: System.IO.BinaryWriter.Write");
		return 0;
	}
}
