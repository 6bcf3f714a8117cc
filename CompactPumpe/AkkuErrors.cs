/*
 * Bit flags for Akku errors; set bits combine with OR, and 0 means none.
 */
using System;

namespace CompactPumpe
{
    [Flags]
    public enum AkkuErrors
    {
        no_error = 0,
        Akku_siganl_error = 0x01,
        Voltage_underrun = 0x02
    }
}
