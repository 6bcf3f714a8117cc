/*
 * Holds one decoded message: command and mode from the header, the numeric value as data and the
 * raw payload bytes, all stored as given.
 */
using UsbLibrary;

namespace CompactPumpe
{
    /// <summary>
    /// Kapselt Header und Data einer Nachricht
    /// </summary>
    public class Packet
    {
        public CommandSet command;
        public CommandMode mode;
        public object data;
        public byte[] byteData;

        public Packet(CommandSet command, CommandMode mode, object data, byte[] bytes)
        {
            this.command = command;
            this.mode = mode;
            this.data = data;
            this.byteData = bytes;
        }
    }
}
