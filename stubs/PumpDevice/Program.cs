// Stand-in for the pump itself. `mono PumpDevice.exe DEVICEFILE` listens on loopback at the port
// in USBHID_PORT (default 22352), where the USB HID stand-in (stubs/UsbLibrary) connects, and
// answers the program's frames from the registers and pressing curves of the device file.
// Typed on its standard input: `press` records a new pressing and reports it, `unplug` removes
// the device and ends the program.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PumpDevice
{
    class Program
    {
        static void Main(string[] args)
        {
            Pump pump = Pump.Load(args[0]);
            string setting = Environment.GetEnvironmentVariable("USBHID_PORT");
            int port = String.IsNullOrEmpty(setting) ? 22352 : Int32.Parse(setting);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Listening on port " + port);
            Thread plug = new Thread(() =>
            {
                while (true)
                    pump.Serve(listener.AcceptTcpClient());
            });
            plug.IsBackground = true;
            plug.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "press")
                    pump.Press();
                else if (line.Trim() == "unplug")
                {
                    pump.Unplug();
                    Environment.Exit(0);
                }
            }
            plug.Join();
        }
    }
}
