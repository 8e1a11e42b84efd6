using System;
using LuaInterface;

/// <summary>
/// Lua binding for System.IO.BinaryReader: no member is listed, the runtime serves them by reflection.
/// </summary>
public class System_IO_BinaryReaderWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.IO.BinaryReader", typeof(System.IO.BinaryReader), new LuaMethod[0], new LuaField[0], typeof(object));
	}
}
