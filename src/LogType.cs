/*
 * Each named value is a distinct bit, so values can be combined with |; None is zero, with no bits
 * set.
 */
using System;

namespace IS.Helper
{
    [Flags]
    public enum LogType
    {
        None = 0,
        Debug = 1,
        Verbose = 2,
        Information = 4,
        RuntimeAlarm = 8,
        Warning = 16,
        Error = 32,
    }
}
