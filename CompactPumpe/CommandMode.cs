namespace CompactPumpe
{
    /// <summary>
    /// Byte 2 of a frame from the pump: how the request was answered.
    /// </summary>
    public enum CommandMode : byte
    {
        READ_SUCCESS = 0x00,
        WRITE_SUCCESS = 0x01
    }
}
