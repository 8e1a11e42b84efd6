/*
 * One bit per level, so levels can be OR-ed into masks.
 */
using System;

namespace Zero.ZeroEngine.Base
{
    [Flags]
    public enum LogLevel
    {
        DEBUG = 1,
        INFO = 2,
        WARNING = 4,
        ERROR = 8,
        EXCEPT = 16,
        CRITICAL = 32
    }
}
