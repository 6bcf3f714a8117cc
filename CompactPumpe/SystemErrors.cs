/*
 * System error bits; both can be set together, and 0 means none.
 */
using System;

namespace CompactPumpe
{
    [Flags]
    public enum SystemErrors
    {
        no_error = 0,
        Control_time_overrun = 0x01,
        Pressure_error = 0x02
    }
}
