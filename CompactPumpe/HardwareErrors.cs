/*
 * Hardware error bits, one per power of two up to 0x40, so any combination fits in one byte.
 */
using System;

namespace CompactPumpe
{
    [Flags]
    public enum HardwareErrors
    {
        no_error = 0,
        ADC_Error = 0x01,
        Connection_loss = 0x02,
        Current_overrun = 0x04,
        Main_supply_transistor = 0x08,
        Overheat = 0x10,
        Power_stage_error = 0x20,
        Pressure_sensor_error = 0x40
    }
}
