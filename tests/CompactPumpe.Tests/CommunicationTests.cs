/*
 * Tests Communication's frame encoding and decoding against a bare device on a loopback TCP
 * socket. The constructor opens the listener, publishes its port in USBHID_PORT, registers the
 * port on a window and writes the device's vendor and product ids down the accepted socket. Sent
 * runs an action and reads back the 11-byte frame it produced. In the expected frames, byte 1 is
 * the command, byte 2 the read/write mode, byte 3 the data length, and the data starts at byte 5,
 * padded with zeros.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using UsbLibrary;
using Xunit;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// Frames as they leave Communication through the USB HID stand-in, read by a bare device on
    /// loopback; and frames from the device as Communication decodes them.
    /// </summary>
    public class CommunicationTests : IDisposable
    {
        private TcpListener listener;
        private TcpClient device;
        private Control window;
        private Communication comm;

        public CommunicationTests()
        {
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Environment.SetEnvironmentVariable("USBHID_PORT", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            UsbHidPort port = new UsbHidPort();
            port.VendorId = Form1.DevVendor;
            port.ProductId = Form1.DevProduct;
            // The control is created and its handle forced before being registered with the port.
            // The field keeps it so Dispose can release it.
            window = Ui.Run(() => { Control c = new Control(); c.CreateControl(); port.RegisterHandle(c.Handle); return c; });
            // Blocks until the port connects to the listener.
            device = listener.AcceptTcpClient();
            byte[] ids = new byte[4];
            // Vendor id in bytes 0–1 and product id in bytes 2–3, each a 16-bit value in
            // BitConverter's byte order.
            BitConverter.GetBytes((ushort)Form1.DevVendor).CopyTo(ids, 0);
            BitConverter.GetBytes((ushort)Form1.DevProduct).CopyTo(ids, 2);
            device.GetStream().Write(ids, 0, 4);
            // Polls at most 100 times 50 ms, about 5 s, for the port to accept the device. It does
            // not fail if the device never appears; the tests fail later instead.
            for (int i = 0; i < 100 && port.SpecifiedDevice == null; i++)
                Thread.Sleep(50);
            comm = new Communication(port);
        }

        public void Dispose()
        {
            Ui.Run(() => window.Dispose());
            device.Close();
            listener.Stop();
        }

        private byte[] Sent(Action send)
        {
            send();
            byte[] frame = new byte[11];
            Stream stream = device.GetStream();
            // Read may return fewer bytes than asked for, so this loop adds up reads until all 11
            // bytes are in.
            for (int done = 0; done < 11; )
                done += stream.Read(frame, done, 11 - done);
            return frame;
        }

        [Fact]
        public void CurveCommandsAreSentAsReadsWhateverTheWriteFlag()
        {
            byte[] frame = Sent(() => comm.SendFrame(CommandSet.OperatingCurveDay, true, new byte[] { 24, 3, 5 }));
            // Although the write flag is true, byte 2 is 0 for the curve command. Length 3 sits in
            // byte 3 and the data in bytes 5–7.
            Assert.Equal(new byte[] { 0, (byte)CommandSet.OperatingCurveDay, 0, 3, 0, 24, 3, 5, 0, 0, 0 }, frame);

            frame = Sent(() => comm.SendFrame(CommandSet.Date, true, new byte[] { 24, 3, 5 }));
            // The same call with Date gives mode 1, so the flag is kept for commands other than
            // curves.
            Assert.Equal(new byte[] { 0, (byte)CommandSet.Date, 1, 3, 0, 24, 3, 5, 0, 0, 0 }, frame);
        }

        [Fact]
        public void NumbersGoLittleEndianWithTheirLength()
        {
            byte[] frame = Sent(() => comm.SendFrame(CommandSet.Time, true, 0x01020304));
            // 0x01020304 goes out as 4, 3, 2, 1 with length 4.
            Assert.Equal(new byte[] { 0, (byte)CommandSet.Time, 1, 4, 0, 4, 3, 2, 1, 0, 0 }, frame);

            // The object cast picks the boxed overload. The ushort 0x1234 is expected as 0x34,
            // 0x12 with length 2.
            frame = Sent(() => comm.SendFrame(CommandSet.DesiredPressure, true, (object)(ushort)0x1234));
            Assert.Equal(new byte[] { 0, (byte)CommandSet.DesiredPressure, 1, 2, 0, 0x34, 0x12, 0, 0, 0, 0 }, frame);
        }

        [Fact]
        public void ByteIsWidenedToTwoBytesOnBothPaths()
        {
            byte[] direct = Sent(() => comm.SendFrame(CommandSet.ServiceStartDay, true, (byte)31));
            byte[] boxed = Sent(() => comm.SendFrame(CommandSet.ServiceStartDay, true, (object)(byte)31));
            Assert.Equal(new byte[] { 0, (byte)CommandSet.ServiceStartDay, 1, 2, 0, 31, 0, 0, 0, 0, 0 }, direct);
            // Both the typed and the boxed call must give length 2 with bytes 31 and 0.
            Assert.Equal(direct, boxed);
        }

        [Fact]
        public void UnsupportedObjectTypeIsRefused()
        {
            // A boxed long is refused, and the message must name System.Int64.
            ArgumentException e = Assert.Throws<ArgumentException>(() => comm.SendFrame(CommandSet.SerialNumber, true, (object)5L));
            Assert.Contains("System.Int64", e.Message);
        }

        [Fact]
        public void ReceivedValuesAreSignedOnlyForSignedCommands()
        {
            Packet p = comm.ReceiveFrame(new byte[] { 0, (byte)CommandSet.BoardTemperature, 0, 1, 0, 0xFF, 0xAA, 0, 0, 0, 0 });
            // Length 1 with byte 0xFF is read signed as −1. The 0xAA past that length does not
            // affect the value.
            Assert.Equal(-1L, p.data);
            Assert.Equal(CommandMode.READ_SUCCESS, p.mode);
            // byteData is expected to hold all six payload bytes from offset 5 on, whatever the
            // length.
            Assert.Equal(new byte[] { 0xFF, 0xAA, 0, 0, 0, 0 }, p.byteData);
            // The same 0xFF byte under BatteryVoltage gives 255, because it is read unsigned.
            Assert.Equal(255L, comm.ReceiveFrame(new byte[] { 0, (byte)CommandSet.BatteryVoltage, 0, 1, 0, 0xFF, 0, 0, 0, 0, 0 }).data);

            // Bytes 0xFE 0xFF form 0xFFFE: −2 when signed, 65534 when unsigned.
            Assert.Equal(-2L, comm.ReceiveFrame(new byte[] { 0, (byte)CommandSet.TemperatureLimitMin, 0, 2, 0, 0xFE, 0xFF, 0, 0, 0, 0 }).data);
            Assert.Equal(65534L, comm.ReceiveFrame(new byte[] { 0, (byte)CommandSet.ServiceLimit, 0, 2, 0, 0xFE, 0xFF, 0, 0, 0, 0 }).data);

            Assert.Equal(-3L, comm.ReceiveFrame(new byte[] { 0, (byte)CommandSet.Pressure, 0, 4, 0, 0xFD, 0xFF, 0xFF, 0xFF, 0, 0 }).data);
            // The four bytes 0xFFFFFFFD give −3 signed or 4294967293 unsigned. Mode 1 here does
            // not stop the value from being decoded.
            Assert.Equal(4294967293L, comm.ReceiveFrame(new byte[] { 0, (byte)CommandSet.OperatingCounter, 1, 4, 0, 0xFD, 0xFF, 0xFF, 0xFF, 0, 0 }).data);

            // Mode 1 with length 0 is expected to give WRITE_SUCCESS and a data value of 0.
            Packet write = comm.ReceiveFrame(new byte[] { 0, (byte)CommandSet.Date, 1, 0, 0, 24, 3, 5, 0, 0, 0 });
            Assert.Equal(CommandMode.WRITE_SUCCESS, write.mode);
            Assert.Equal(0L, write.data);
        }
    }
}
