/*
 * Exposes System.IO.Stream to Lua scripts. Register builds two tables and hands both to
 * LuaScriptMgr.RegisterLib under the name "System.IO.Stream": methods that forward to Stream
 * instance or static calls, and fields whose getter and setter callbacks read or assign
 * properties. Each callback takes the Lua state pointer and reads any arguments from numbered
 * stack slots, with slot 1 holding the stream for instance members. It then calls the .NET member,
 * pushes any result and returns how many values it pushed, following the Lua C function
 * convention. BeginRead and BeginWrite can wrap a Lua function as an AsyncCallback, and the
 * IAsyncResult they push is later passed to EndRead or EndWrite.
 */
using System;
using LuaInterface;

public class System_IO_StreamWrap
{
	/// <summary>
	/// Type object handed back to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(System.IO.Stream);

	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua sees with the static callback that implements it; "New"
		// maps to a callback that only raises an error, because Stream is abstract and cannot be
		// constructed.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("Close", Close),
			new LuaMethod("Synchronized", Synchronized),
			new LuaMethod("Flush", Flush),
			new LuaMethod("Read", Read),
			new LuaMethod("ReadByte", ReadByte),
			new LuaMethod("Seek", Seek),
			new LuaMethod("SetLength", SetLength),
			new LuaMethod("Write", Write),
			new LuaMethod("WriteByte", WriteByte),
			new LuaMethod("BeginRead", BeginRead),
			new LuaMethod("BeginWrite", BeginWrite),
			new LuaMethod("EndRead", EndRead),
			new LuaMethod("EndWrite", EndWrite),
			new LuaMethod("New", _CreateSystem_IO_Stream),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field gives a getter and a setter; Null, CanRead, CanSeek, CanWrite, CanTimeout and
		// Length get null as their setter, so only Position, ReadTimeout and WriteTimeout can be
		// assigned.
		LuaField[] fields = new LuaField[]
		{
            new LuaField("Null", get_Null, null),
			new LuaField("CanRead", get_CanRead, null),
			new LuaField("CanSeek", get_CanSeek, null),
			new LuaField("CanWrite", get_CanWrite, null),
			new LuaField("CanTimeout", get_CanTimeout, null),
			new LuaField("Length", get_Length, null),
			new LuaField("Position", get_Position, set_Position),
			new LuaField("ReadTimeout", get_ReadTimeout, set_ReadTimeout),
			new LuaField("WriteTimeout", get_WriteTimeout, set_WriteTimeout),
		};

		// typeof(MarshalByRefObject), the .NET base class of Stream, is passed as the last
		// argument.
		LuaScriptMgr.RegisterLib(L, "System.IO.Stream", typeof(System.IO.Stream), methods, fields, typeof(MarshalByRefObject));
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystem_IO_Stream(IntPtr L)
	{
		// In the Lua C API luaL_error raises a Lua error instead of returning normally; the return
		// below only satisfies the C# signature.
		LuaDLL.luaL_error(L, "System.IO.Stream class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type object as the single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Null(IntPtr L)
	{
		// Stream.Null is the shared stream that discards writes and reads nothing; no stack slot
		// is read, so no instance is needed.
		LuaScriptMgr.PushObject(L, System.IO.Stream.Null);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanRead(IntPtr L)
	{
		// Slot 1 holds the value the property was read on; a null result leads to the error branch
		// below instead of the property read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			// The Lua type of slot 1 picks the message: a table means the member was looked up on
			// a table rather than on a stream instance, anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanRead");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanRead on a nil value");
			}
		}

		// Pushes the boolean property as one result; the same null check and push pattern repeats
		// in every getter below.
		LuaScriptMgr.Push(L, obj.CanRead);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanSeek(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanSeek");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanSeek on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CanSeek);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanWrite(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanWrite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanWrite on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CanWrite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanTimeout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanTimeout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanTimeout on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CanTimeout);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Length(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Length");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Length on a nil value");
			}
		}

		// Length is a long; streams that cannot seek throw NotSupportedException here.
		LuaScriptMgr.Push(L, obj.Length);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Position on a nil value");
			}
		}

		// Like Length, Position throws NotSupportedException on streams that cannot seek.
		LuaScriptMgr.Push(L, obj.Position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReadTimeout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ReadTimeout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ReadTimeout on a nil value");
			}
		}

		// Streams that do not support timeouts, where CanTimeout is false, throw
		// InvalidOperationException here.
		LuaScriptMgr.Push(L, obj.ReadTimeout);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WriteTimeout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name WriteTimeout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index WriteTimeout on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.WriteTimeout);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Position on a nil value");
			}
		}

		// Slot 3 carries the assigned value; the cast to long drops any fractional part, so
		// assigning 10.7 sets Position to 10.
		obj.Position = (long)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReadTimeout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ReadTimeout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ReadTimeout on a nil value");
			}
		}

		// The cast to int drops any fractional part; the timeout is in milliseconds.
		obj.ReadTimeout = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WriteTimeout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.IO.Stream obj = (System.IO.Stream)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name WriteTimeout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index WriteTimeout on a nil value");
			}
		}

		// Same slot and truncation rule as set_ReadTimeout.
		obj.WriteTimeout = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		// Exactly one argument, the stream itself, is accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		// For a Stream, Close and Dispose both release the stream's resources.
		obj.Close();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Synchronized(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// As a static method it has no self: slot 1 is the stream to wrap, and the pushed result
		// is a thread-safe wrapper around it.
		System.IO.Stream arg0 = (System.IO.Stream)LuaScriptMgr.GetNetObject(L, 1, typeof(System.IO.Stream));
		System.IO.Stream o = System.IO.Stream.Synchronized(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Flush(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		obj.Flush();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Read(IntPtr L)
	{
		// Four slots are required: stream, buffer, offset and count.
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// o is the number of bytes actually read; it can be less than arg2 and is 0 at end of
		// stream.
		int o = obj.Read(arg0, arg1, arg2);

		// When slot 2 is a Lua table, the bytes the stream placed in arg0 are written back into
		// it, shifted by one because Lua arrays start at 1: for offset 2 and o = 3, arg0[2],
		// arg0[3] and arg0[4] go to table keys 3, 4 and 5. With o = 0 nothing is written.
		if (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TTABLE)
		{
			for (int i = arg1; i < arg1 + o; i++)
			{
				LuaDLL.lua_pushnumber(L, arg0[i]);
				LuaDLL.lua_rawseti(L, 2, i + 1);
			}
		}

		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadByte(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		// The result is a byte value from 0 to 255, or -1 at end of stream, pushed unchanged.
		int o = obj.ReadByte();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Seek(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		// The offset comes from slot 2 as a number, while the origin in slot 3 is fetched as a
		// .NET object through GetNetObject.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		System.IO.SeekOrigin arg1 = (System.IO.SeekOrigin)LuaScriptMgr.GetNetObject(L, 3, typeof(System.IO.SeekOrigin));
		// Pushes the stream's new position.
		long o = obj.Seek(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLength(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		// The requested length is cast to long, dropping any fractional part.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		obj.SetLength(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Write(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		// Unlike Read, nothing is written back into a Lua table, since Write only takes bytes from
		// the buffer.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.Write(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteByte(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		// Slot 2 is cast to byte before the single byte is written.
		byte arg0 = (byte)LuaScriptMgr.GetNumber(L, 2);
		obj.WriteByte(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginRead(IntPtr L)
	{
		// Six slots are required: stream, buffer, offset, count, callback and state object.
		LuaScriptMgr.CheckArgsCount(L, 6);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		AsyncCallback arg3 = null;
		// Slot 5 decides how the callback is built: a value that is not a Lua function is fetched
		// as a .NET AsyncCallback object.
		LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (AsyncCallback)LuaScriptMgr.GetNetObject(L, 5, typeof(AsyncCallback));
		}
		else
		{
			// A Lua function is wrapped in a delegate that keeps this call's state pointer L and,
			// when the stream invokes the callback, calls the function with the IAsyncResult as
			// its argument between BeginPCall and EndPCall.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Slot 6 is the caller's state object, which the stream exposes again as
		// IAsyncResult.AsyncState.
		object arg4 = LuaScriptMgr.GetVarObject(L, 6);
		System.IAsyncResult o = obj.BeginRead(arg0, arg1, arg2, arg3, arg4);
		// The IAsyncResult is pushed so the script can later hand it to EndRead.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginWrite(IntPtr L)
	{
		// Uses the same six-slot layout and callback handling as BeginRead; the pushed
		// IAsyncResult is the one EndWrite expects.
		LuaScriptMgr.CheckArgsCount(L, 6);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		AsyncCallback arg3 = null;
		LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (AsyncCallback)LuaScriptMgr.GetNetObject(L, 5, typeof(AsyncCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		object arg4 = LuaScriptMgr.GetVarObject(L, 6);
		System.IAsyncResult o = obj.BeginWrite(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndRead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		// Slot 2 must hold the IAsyncResult from BeginRead; EndRead waits for the read to finish
		// and yields the number of bytes read, 0 at end of stream.
		System.IAsyncResult arg0 = (System.IAsyncResult)LuaScriptMgr.GetNetObject(L, 2, typeof(System.IAsyncResult));
		int o = obj.EndRead(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndWrite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.IO.Stream obj = (System.IO.Stream)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.IO.Stream");
		System.IAsyncResult arg0 = (System.IAsyncResult)LuaScriptMgr.GetNetObject(L, 2, typeof(System.IAsyncResult));
		// Waits for the write started by BeginWrite to complete; nothing is pushed.
		obj.EndWrite(arg0);
		return 0;
	}
}
