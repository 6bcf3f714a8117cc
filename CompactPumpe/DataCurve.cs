/*
 * Describes a fixed-layout record of pump operating data. Pack = 1 leaves no padding between
 * fields, and the MarshalAs sizes fix the three byte arrays, so the struct matches a raw byte
 * block when marshalled. Copy gives an independent duplicate, because plain struct assignment
 * would share the arrays.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CompactPumpe
{
    /// <summary>
    /// Dies ist ein wenig speicherintensiv, gibt aber einen sehr guten überblick
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DataCurve
    {
        public uint OperatingCounter;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Date;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Time;
        public uint OperatingHours;
        public ushort DesiredPressure;
        public ushort MaxPressure;
        public char BoardTemperature;
        public byte BatteryVoltage;
        public ushort Errors;
        public ushort Warnings;
        public ushort StartCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 233)]
        public byte[] Data;

        /// <summary>
        /// Date, Time and Data must already be set and no longer than 3, 2 and 233 bytes, or CopyTo
        /// throws.
        /// </summary>
        internal DataCurve Copy()
        {
            DataCurve d = new DataCurve();
            d.BatteryVoltage = this.BatteryVoltage;
            d.BoardTemperature = this.BoardTemperature;
            d.Data = new byte[233];
            this.Data.CopyTo(d.Data, 0);
            d.Date = new byte[3];
            this.Date.CopyTo(d.Date, 0);
            d.Time = new byte[2];
            this.Time.CopyTo(d.Time, 0);
            d.DesiredPressure = this.DesiredPressure;
            d.Errors = this.Errors;
            d.MaxPressure = this.MaxPressure;
            d.OperatingCounter = this.OperatingCounter;
            d.OperatingHours = this.OperatingHours;
            d.StartCount = this.StartCount;
            d.Warnings = this.Warnings;
            return d;
        }
    }
}
