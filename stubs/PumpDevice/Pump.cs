// Part of the stand-in for the pump itself; see Program.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using CompactPumpe;

namespace PumpDevice
{
    /// <summary>
    /// The pump's registers, clock and stored pressing curves, and its side of the conversation:
    /// 11-byte frames of byte 0 zero, the command, the write flag (request) or CommandMode (reply),
    /// the payload length little-endian and up to six payload bytes.
    /// </summary>
    class Pump
    {
        private const ushort VendorId = 0x0483;
        private const ushort ProductId = 0x5750;

        private Dictionary<CommandSet, byte[]> registers = new Dictionary<CommandSet, byte[]>();
        private List<DataCurve> curves = new List<DataCurve>();
        // The pump's clock runs this far from this machine's.
        private TimeSpan clockOffset;
        private TcpClient client;

        /// <summary>
        /// Reads a device file of Name=value lines: registers named as in CommandSet, Date
        /// (yyyy-mm-dd), Time (hh:mm:ss), and one Curve line per stored pressing, in date order.
        /// </summary>
        public static Pump Load(string file)
        {
            Pump pump = new Pump();
            DateTime clock = DateTime.Now;
            foreach (string line in File.ReadAllLines(file))
            {
                int split = line.IndexOf('=');
                if (split < 0)
                    continue;
                string name = line.Substring(0, split).Trim();
                string value = line.Substring(split + 1).Trim();
                if (name == "Curve")
                    pump.curves.Add(ParseCurve(value, pump.curves.Count + 1));
                else if (name == "Date")
                    clock = DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture) + clock.TimeOfDay;
                else if (name == "Time")
                    clock = clock.Date + TimeSpan.Parse(value, CultureInfo.InvariantCulture);
                else if (name == "FirmwareVendor" || name == "FirmwareVersion")
                    pump.registers[(CommandSet)Enum.Parse(typeof(CommandSet), name)] = Encoding.ASCII.GetBytes(value.PadRight(6).Substring(0, 6));
                else
                    pump.registers[(CommandSet)Enum.Parse(typeof(CommandSet), name)] = BitConverter.GetBytes((int)Int64.Parse(value));
            }
            pump.clockOffset = clock - DateTime.Now;
            if (!pump.registers.ContainsKey(CommandSet.OperatingCounter))
                pump.registers[CommandSet.OperatingCounter] = BitConverter.GetBytes(pump.curves.Count);
            return pump;
        }

        /// <summary>
        /// Curve=date time running-seconds desired-pressure max-pressure chip-temperature
        /// battery-tenths errors warnings start-count samples...
        /// </summary>
        private static DataCurve ParseCurve(string value, int id)
        {
            string[] fields = value.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            DateTime when = DateTime.ParseExact(fields[0] + " " + fields[1], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            DataCurve curve = new DataCurve();
            curve.OperatingCounter = (uint)id;
            curve.Date = new byte[] { (byte)(when.Year - 2000), (byte)when.Month, (byte)when.Day };
            curve.Time = new byte[] { (byte)when.Hour, (byte)when.Minute };
            curve.OperatingHours = UInt32.Parse(fields[2]);
            curve.DesiredPressure = UInt16.Parse(fields[3]);
            curve.MaxPressure = UInt16.Parse(fields[4]);
            curve.BoardTemperature = (char)Byte.Parse(fields[5]);
            curve.BatteryVoltage = Byte.Parse(fields[6]);
            curve.Errors = Convert.ToUInt16(fields[7], fields[7].StartsWith("0x") ? 16 : 10);
            curve.Warnings = Convert.ToUInt16(fields[8], fields[8].StartsWith("0x") ? 16 : 10);
            curve.StartCount = UInt16.Parse(fields[9]);
            curve.Data = new byte[233];
            for (int i = 10; i < fields.Length; i++)
                curve.Data[i - 10] = Byte.Parse(fields[i]);
            return curve;
        }

        /// <summary>
        /// Talks to one connection until it closes: first the vendor and product id, then an
        /// answer to each frame.
        /// </summary>
        public void Serve(TcpClient connection)
        {
            client = connection;
            Console.WriteLine("Connected");
            byte[] ids = new byte[4];
            BitConverter.GetBytes(VendorId).CopyTo(ids, 0);
            BitConverter.GetBytes(ProductId).CopyTo(ids, 2);
            Send(ids);
            byte[] frame = new byte[11];
            while (Read(frame))
                Answer(frame);
            connection.Close();
            Console.WriteLine("Disconnected");
        }

        private bool Read(byte[] frame)
        {
            try
            {
                for (int done = 0, n; done < frame.Length; done += n)
                {
                    n = client.GetStream().Read(frame, done, frame.Length - done);
                    if (n == 0)
                        return false;
                }
                return true;
            }
            catch (Exception e) when (e is IOException || e is InvalidOperationException)
            {
                return false;
            }
        }

        private void Answer(byte[] frame)
        {
            CommandSet command = (CommandSet)frame[1];
            bool write = frame[2] == 1;
            byte[] payload = new byte[Math.Min((int)BitConverter.ToUInt16(frame, 3), 6)];
            Array.Copy(frame, 5, payload, 0, payload.Length);
            lock (this)
            {
                switch (command)
                {
                    case CommandSet.OperatingCurve:
                        Reply(command, CommandMode.READ_SUCCESS, CurvePart(BitConverter.ToUInt32(payload, 0), BitConverter.ToUInt16(payload, 4)));
                        break;
                    case CommandSet.OperatingCurveMonth:
                        {
                            uint days = 0;
                            foreach (DataCurve curve in curves)
                                if (curve.Date[0] == payload[0] && curve.Date[1] == payload[1])
                                    days |= 1u << curve.Date[2];
                            byte[] reply = new byte[6];
                            reply[0] = payload[0];
                            reply[1] = payload[1];
                            BitConverter.GetBytes(days).CopyTo(reply, 2);
                            Reply(command, CommandMode.READ_SUCCESS, reply);
                            break;
                        }
                    case CommandSet.OperatingCurveDay:
                        {
                            int first = 0, count = 0;
                            for (int i = 0; i < curves.Count; i++)
                            {
                                if (curves[i].Date[0] == payload[0] && curves[i].Date[1] == payload[1] && curves[i].Date[2] == payload[2])
                                {
                                    if (count++ == 0)
                                        first = i + 1;
                                }
                            }
                            byte[] reply = new byte[6];
                            BitConverter.GetBytes(first).CopyTo(reply, 0);
                            BitConverter.GetBytes((ushort)count).CopyTo(reply, 4);
                            Reply(command, CommandMode.READ_SUCCESS, reply);
                            break;
                        }
                    default:
                        if (write)
                        {
                            Store(command, payload);
                            Console.WriteLine(command + "=" + Show(command));
                        }
                        Reply(command, write ? CommandMode.WRITE_SUCCESS : CommandMode.READ_SUCCESS, Register(command));
                        break;
                }
            }
        }

        private DateTime Now()
        {
            return DateTime.Now + clockOffset;
        }

        private byte[] Register(CommandSet command)
        {
            if (command == CommandSet.Date)
                return new byte[] { (byte)(Now().Year - 2000), (byte)Now().Month, (byte)Now().Day };
            if (command == CommandSet.Time)
                return BitConverter.GetBytes((uint)Now().TimeOfDay.TotalSeconds);
            byte[] value;
            return registers.TryGetValue(command, out value) ? value : new byte[4];
        }

        private void Store(CommandSet command, byte[] payload)
        {
            if (command == CommandSet.Date)
                clockOffset = new DateTime(2000 + payload[0], payload[1], payload[2]) + Now().TimeOfDay - DateTime.Now;
            else if (command == CommandSet.Time)
                clockOffset = Now().Date.AddSeconds(BitConverter.ToInt32(payload, 0)) - DateTime.Now;
            else
                registers[command] = payload;
        }

        /// <summary>
        /// A register as it would stand in the device file.
        /// </summary>
        private string Show(CommandSet command)
        {
            if (command == CommandSet.Date)
                return Now().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (command == CommandSet.Time)
                return Now().ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            if (command == CommandSet.FirmwareVendor || command == CommandSet.FirmwareVersion)
                return Encoding.ASCII.GetString(Register(command));
            return Number(command).ToString();
        }

        private long Number(CommandSet command)
        {
            long number = 0;
            byte[] bytes = Register(command);
            for (int i = bytes.Length - 1; i >= 0; i--)
                number = number << 8 | bytes[i];
            return number;
        }

        /// <summary>
        /// Four bytes of the curve's image in DataCurve's layout, then the part; zeros for an
        /// unknown id.
        /// </summary>
        private byte[] CurvePart(uint id, ushort part)
        {
            byte[] image = new byte[256];
            if (id >= 1 && id <= curves.Count)
            {
                int size = Marshal.SizeOf(typeof(DataCurve));
                IntPtr buffer = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(curves[(int)id - 1], buffer, false);
                Marshal.Copy(buffer, image, 0, Math.Min(size, image.Length));
                Marshal.FreeHGlobal(buffer);
            }
            byte[] reply = new byte[6];
            Array.Copy(image, part * 4, reply, 0, 4);
            BitConverter.GetBytes(part).CopyTo(reply, 4);
            return reply;
        }

        /// <summary>
        /// Records a pressing now, with the values of the last one, and reports it.
        /// </summary>
        public void Press()
        {
            DataCurve curve;
            lock (this)
            {
                curve = curves.Count > 0 ? curves[curves.Count - 1].Copy() : ParseCurve("2000-01-01 00:00 0 0 0 0 0 0 0 0", 0);
                curve.OperatingCounter = (uint)(curves.Count + 1);
                curve.Date = new byte[] { (byte)(Now().Year - 2000), (byte)Now().Month, (byte)Now().Day };
                curve.Time = new byte[] { (byte)Now().Hour, (byte)Now().Minute };
                curves.Add(curve);
                registers[CommandSet.OperatingCounter] = BitConverter.GetBytes((int)Number(CommandSet.OperatingCounter) + 1);
                if (Number(CommandSet.ServiceLimit) > 0)
                    registers[CommandSet.ServiceLimit] = BitConverter.GetBytes((int)Number(CommandSet.ServiceLimit) - 1);
            }
            Console.WriteLine("Pressing " + curve.OperatingCounter);
            Reply(CommandSet.PressingCompleted, CommandMode.READ_SUCCESS, BitConverter.GetBytes(curve.OperatingCounter));
        }

        /// <summary>
        /// Pulls the plug: the connection closes and the program sees the device removed.
        /// </summary>
        public void Unplug()
        {
            if (client != null)
                client.Close();
        }

        private void Reply(CommandSet command, CommandMode mode, byte[] data)
        {
            byte[] frame = new byte[11];
            frame[1] = (byte)command;
            frame[2] = (byte)mode;
            BitConverter.GetBytes((ushort)data.Length).CopyTo(frame, 3);
            data.CopyTo(frame, 5);
            Send(frame);
        }

        private void Send(byte[] bytes)
        {
            if (client == null)
                return;
            try
            {
                lock (registers)
                {
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception e) when (e is IOException || e is InvalidOperationException)
            {
                Console.WriteLine("Not connected");
            }
        }
    }
}
