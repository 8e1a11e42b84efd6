using System;
using UnityEngine;

namespace Zero.ZeroEngine.Lua
{
    /// <summary>
    /// LuaUInt64 to parse uint64 (number type in Lua) to uint since lua's number type can't be cast
    /// to uint64 perfectly by Lua IL compiler.
    /// </summary>
    public class LuaUInt64
    {
        /// <summary>
        /// Splits the value into two 32-bit halves, e.g. 0x0000000500000007 gives highValue 5 and
        /// lowValue 7.
        /// </summary>
        public LuaUInt64(ulong value)
        {
            highValue = (uint)(value >> 32);
            // Subtracting the masked high bits leaves only the low 32 bits, the same result as
            // value & 0xffffffff.
            lowValue = (uint)(value - (value & 0xffffffff00000000));
        }

        public LuaUInt64(string value)
        {
            // Throws on a string that is not a non-negative integer or that exceeds ulong range.
            UInt64 temp = System.Convert.ToUInt64(value);
            highValue = (uint)(temp >> 32);
            lowValue = (uint)(temp - (temp & 0xffffffff00000000));
        }

        public LuaUInt64(uint highV, uint lowV)
        {
            highValue = highV;
            lowValue = lowV;
        }

        public uint highValue
        {
            set;
            get;
        }

        public uint lowValue
        {
            set;
            get;
        }

        /// <summary>
        /// conver LuaUInt64 to uint64 downward method.
        /// </summary>
        public static ulong Convert2UInt64(LuaUInt64 value)
        {
            ulong high = (ulong)value.highValue << 32;
            ulong low = (ulong)value.lowValue;
            return high + low;
        }

    }
}
