namespace CompactPumpe
{
    /// <summary>
    /// Command byte of a frame (byte 1): which register or record of the pump is read or written.
    /// </summary>
    public enum CommandSet : byte
    {
        SerialNumber = 0x01,
        FirmwareVendor = 0x02,
        FirmwareVersion = 0x03,
        Date = 0x04,
        Time = 0x05,
        OperatingCounter = 0x06,
        OperatingHours = 0x07,
        ServiceLimit = 0x08,
        ServiceStartDay = 0x09,
        ServiceStartMonth = 0x0A,
        ServiceStartYear = 0x0B,
        ServiceWarning = 0x0C,
        AkkuWarning = 0x0D,
        SystemError = 0x0E,
        HardwareError = 0x0F,
        AkkuError = 0x10,
        BatteryVoltage = 0x11,
        BoardTemperature = 0x12,
        MotorCurrent = 0x13,
        ServoCurrent = 0x14,
        Pressure = 0x15,
        DesiredPressure = 0x16,
        DesiredPressureLimitL = 0x17,
        DesiredPressureLimitH = 0x18,
        PressureLimitL = 0x19,
        PressureLimitH = 0x1A,
        PressureDeviationL = 0x1B,
        PressureDeviationH = 0x1C,
        MaxOperatingTime = 0x1D,
        WarningVoltage = 0x1E,
        LimitVoltage = 0x1F,
        TemperatureLimitMin = 0x20,
        TemperatureLimitMax = 0x21,
        PowerOffTime = 0x22,
        Current_Limit = 0x23,
        ServoOverrunTime = 0x24,
        OperatingCurve = 0x30,
        OperatingCurveMonth = 0x31,
        OperatingCurveDay = 0x32,
        // The day's curve list is asked for with the same request; the reply is an OperatingCurveDay.
        OperatingCurveHeaderInformations = OperatingCurveDay,
        PressingCompleted = 0x33
    }
}
