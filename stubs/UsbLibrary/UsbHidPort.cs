// Stand-in for the outside USB HID component (namespace UsbLibrary) that the program uses to talk
// to the pump. The real component works through Windows' HID API; this one carries the same
// 11-byte HID reports over a TCP connection on loopback to the pump stand-in (stubs/PumpDevice),
// at the port in the environment variable USBHID_PORT (default 22352). On connecting, the device
// first sends its vendor and product id (two little-endian 16-bit numbers).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace UsbLibrary
{
    public class UsbHidPort
    {
        private const int DefaultPort = 22352;

        private Control window;
        private Thread watcher;

        public int ProductId { get; set; }
        public int VendorId { get; set; }
        public SpecifiedDevice SpecifiedDevice { get; private set; }

        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;

        /// <summary>
        /// Starts watching for the device. Arrival and removal are raised on the thread of this
        /// window, as the real component raises them from its WndProc.
        /// </summary>
        public void RegisterHandle(IntPtr handle)
        {
            window = Control.FromHandle(handle);
            if (watcher == null)
            {
                watcher = new Thread(Watch);
                watcher.IsBackground = true;
                watcher.Start();
            }
        }

        /// <summary>
        /// The real component looks for device-change messages here; the stand-in learns of
        /// arrival and removal from its connection instead.
        /// </summary>
        public void ParseMessages(ref Message m)
        {
        }

        private void Watch()
        {
            string setting = Environment.GetEnvironmentVariable("USBHID_PORT");
            int port = String.IsNullOrEmpty(setting) ? DefaultPort : Int32.Parse(setting);
            while (!window.IsDisposed)
            {
                TcpClient client = new TcpClient();
                try
                {
                    client.Connect(IPAddress.Loopback, port);
                }
                catch (SocketException)
                {
                    client.Close();
                    Thread.Sleep(500);
                    continue;
                }
                Stream stream = client.GetStream();
                byte[] ids = new byte[4];
                if (Read(stream, ids))
                {
                    bool specified = BitConverter.ToUInt16(ids, 0) == VendorId && BitConverter.ToUInt16(ids, 2) == ProductId;
                    if (specified)
                        SpecifiedDevice = new SpecifiedDevice(stream);
                    Raise(OnDeviceArrived);
                    if (specified)
                        Raise(OnSpecifiedDeviceArrived);
                    byte[] report = new byte[11];
                    while (Read(stream, report))
                    {
                        DataRecievedEventHandler handler = OnDataRecieved;
                        if (specified && handler != null)
                            handler(this, new DataRecievedEventArgs((byte[])report.Clone()));
                    }
                    SpecifiedDevice = null;
                    Raise(OnDeviceRemoved);
                    if (specified)
                        Raise(OnSpecifiedDeviceRemoved);
                }
                client.Close();
            }
        }

        private static bool Read(Stream stream, byte[] buffer)
        {
            try
            {
                for (int done = 0, n; done < buffer.Length; done += n)
                {
                    n = stream.Read(buffer, done, buffer.Length - done);
                    if (n == 0)
                        return false;
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        private void Raise(EventHandler handler)
        {
            try
            {
                if (handler != null)
                    window.BeginInvoke(handler, this, EventArgs.Empty);
            }
            catch (InvalidOperationException)
            {
                // The window is gone: nobody is left to tell.
            }
        }
    }
}
