/*
 * Starts PumpDevice.exe under mono with a temporary device file of the given lines and waits until
 * it prints that it is listening. It then builds and shows Form1 on the shared UI thread and waits
 * until the operating counter is filled. The port is passed on through the USBHID_PORT environment
 * variable, which the started process inherits. The pump's standard output is gathered into output
 * for WaitForPump, and Type writes to its standard input. Get and Text reach Form1's private
 * fields by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// The pump stand-in on a free loopback port with a device file of the given lines, and Form1
    /// started and connected to it as the program runs.
    /// </summary>
    class PumpRun : IDisposable
    {
        public Form1 Form;
        private Process pump;
        private List<string> output = new List<string>();

        public PumpRun(params string[] deviceLines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, deviceLines);
            // Port 0 lets the system pick a free loopback port; the listener is stopped at once so
            // the pump can bind that port itself.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Environment.SetEnvironmentVariable("USBHID_PORT", ((IPEndPoint)probe.LocalEndpoint).Port.ToString());
            probe.Stop();
            ProcessStartInfo start = new ProcessStartInfo("mono", "PumpDevice.exe \"" + file + "\"");
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            pump = Process.Start(start);
            // The handler runs on another thread, hence the lock. e.Data is null once the stream
            // ends, which is why the searches skip null lines.
            pump.OutputDataReceived += (s, e) => { lock (output) output.Add(e.Data); };
            pump.BeginOutputReadLine();
            WaitForPump("Listening on port");
            Form = Ui.Run(() => { Form1 f = new Form1(); f.Show(); return f; });
            Ui.WaitFor(() => Get<TextBox>("txtOperatingCounter").Text != "");
        }

        public Form Open(Action click)
        {
            return Ui.Open(Form, click);
        }

        public T Get<T>(string field)
        {
            // GetField returns null for an unknown name, which surfaces here as a
            // NullReferenceException. A control read this way should be used on the UI thread, as
            // Text does.
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public string Text(string field)
        {
            return Ui.Run(() => Get<Control>(field).Text);
        }

        /// <summary>
        /// Types a command on the pump's standard input.
        /// </summary>
        public void Type(string command)
        {
            pump.StandardInput.WriteLine(command);
            pump.StandardInput.Flush();
        }

        public string WaitForPump(string line)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (true)
            {
                lock (output)
                    if (output.Exists(l => l != null && l.StartsWith(line)))
                        return output.Find(l => l != null && l.StartsWith(line));
                // Fails the test once 20 seconds pass without a line starting with the given text.
                Assert.True(DateTime.Now < end, "the pump never printed " + line);
                System.Threading.Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            if (!pump.HasExited)
                pump.Kill();
            Ui.Run(() => Form.Dispose());
        }
    }
}
