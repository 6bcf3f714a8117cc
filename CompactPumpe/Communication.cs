using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UsbLibrary;

namespace CompactPumpe
{
    /// <summary>
    /// low level communication class
    /// capsules all functionality that has to do with communicating with the hardware
    /// </summary>
    class Communication
    {
        private UsbHidPort port;

        public Communication(UsbHidPort port)
        {
            this.port = port;
        }

        /// <summary>
        /// Sends a Command Frame without any data
        /// Reading could be forced this way
        /// </summary>
        /// <param name="command">the command</param>
        /// <param name="write">set if writing should be enabled</param>
        public void SendFrame(CommandSet command, bool write)
        {
            SendFrame(command, write, new byte[0]);
        }

        /// <summary>
        /// sends a command with data specified in an object
        /// </summary>
        /// <param name="command">the command to execute</param>
        /// <param name="o">object that represents data in bytes</param>
        /// <param name="write">set if writing should be enabled</param>
        public void SendFrame(CommandSet command, bool write, object o)
        {
            // Conversion magic - this method is the best idea i've had so far
            if(o.GetType() == typeof(byte))
                SendFrame(command, write, BitConverter.GetBytes((short) (byte)o));
            else if (o.GetType() == typeof(ushort))
                SendFrame(command, write, BitConverter.GetBytes((ushort)o));
            else if (o.GetType() == typeof(uint))
                SendFrame(command, write, BitConverter.GetBytes((uint)o));
            else if (o.GetType() == typeof(int))
                SendFrame(command, write, BitConverter.GetBytes((int)o));
            else if (o.GetType() == typeof(short))
                SendFrame(command, write, BitConverter.GetBytes((short)o));
            else if (o.GetType() == typeof(byte[]))
                SendFrame(command, write, (byte[])o);
            else
                throw new ArgumentException("Type '" + o.GetType().FullName+"' not supported");
        }

        /// <summary>
        /// write data to the backend
        /// strings are not converted automatically, so use GetBytes() to
        /// create a string of bytes
        /// uses little endian format
        /// </summary>
        /// <param name="command">the command object</param>
        /// <param name="write">set if writing should be enabled</param>
        /// <param name="data">Data Bytes</param>
        public void SendFrame(CommandSet command, bool write, int data)
        {
            SendFrame(command, write, BitConverter.GetBytes(data));
        }

        public void SendFrame(CommandSet command, bool write, short data)
        {
            SendFrame(command, write, BitConverter.GetBytes(data));
        }

        public void SendFrame(CommandSet command, bool write, byte data)
        {
            // Widened to short like the object overload, so both paths send a byte the same way.
            SendFrame(command, write, BitConverter.GetBytes((short) data));
        }
        
        public void SendFrame(CommandSet command, bool write, byte[] data) {
            // the protocol containes a command specifier
            // and a window that is used to write the data to

            byte[] lenBytes = BitConverter.GetBytes((ushort) data.Length);
            // The frame is 11 bytes. Byte 0 stays zero, byte 1 holds the command, byte 2 the write
            // flag, bytes 3–4 the payload length, and bytes 5–10 the payload. CopyTo throws if
            // data is longer than 6 bytes.
            byte[] bytes = new byte[11];

            // operating curves can only be read, so writing is disabled
            if (command == CommandSet.OperatingCurveMonth ||
                command == CommandSet.OperatingCurveDay ||
                command == CommandSet.OperatingCurve)
                write = false;

            bytes[0x01] = (byte)command;
            bytes[0x02] = (byte)((write) ? 0x01 : 0x00);
            // The length is low byte first. A 4-byte payload gives 04 00.
            bytes[0x03] = lenBytes[0x00];
            bytes[0x04] = lenBytes[0x01];
            data.CopyTo(bytes, 5);
            send(bytes);
        }

        /// <summary>
        /// receives a frame and converts it into a Packet object
        /// </summary>
        /// <param name="data">byte[] - data</param>
        /// <returns>Packet</returns>
        public Packet ReceiveFrame(byte[] data)
        {
            // extract the command from the byte struct
            CommandSet command = (CommandSet) data[0x01];

            // extract the mode into a CommandMode Enum
            CommandMode mode = (CommandMode) data[0x02];

            // extract the packetlength
            UInt16 length = BitConverter.ToUInt16(data, 0x03);

            // create object data depending on packet length
            long val = 0x00000000;

            // if we have a signed command, lets return a signed value
            if (command == CommandSet.BoardTemperature
                || command == CommandSet.MotorCurrent
                || command == CommandSet.Pressure
                || command == CommandSet.ServoCurrent
                || command == CommandSet.TemperatureLimitMax
                || command == CommandSet.TemperatureLimitMin)
            {
                // A length of 1 is sign-extended, so 0xFF decodes to -1 here but to 255 in the
                // unsigned branch.
                if (length == 0x01) val = (sbyte)data[0x05];
                if (length == 0x02) val = BitConverter.ToInt16(data, 0x05);
                if (length == 0x04) val = BitConverter.ToInt32(data, 0x05);
            }
            else
            {
                // Any length other than 1, 2 or 4, including 0, leaves val at 0.
                if (length == 0x01) val = data[0x05];
                if (length == 0x02) val = BitConverter.ToUInt16(data, 0x05);
                if (length == 0x04) val = BitConverter.ToUInt32(data, 0x05);
            }

            // All six payload bytes are always copied, whatever the length field says, so bytes
            // past the length are passed along too.
            byte[] b = new byte[6];
            Array.Copy(data, 5, b, 0, 6);

            return new Packet(command, mode, val, b);
        }

        /// <summary>
        /// abstract sending, just to make sure
        /// </summary>
        /// <param name="data">data to send</param>
        private void send(byte[] data)
        {
            this.port.SpecifiedDevice.SendData(data);
        }
    }
}
