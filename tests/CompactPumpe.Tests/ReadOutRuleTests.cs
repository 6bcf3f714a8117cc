/*
 * Checks how Form1 decodes single frames: error bit names, the warning class picked for a curve,
 * the desired-pressure limits, the service date and the running time. Each test gets a fresh Form1
 * on the UI thread with USBHID_PORT set to 1. Receive builds a frame and invokes the private
 * usbHid_OnDataRecieved on that thread, and fields are then read back by reflection. Within a
 * test, each assertion depends on all the frames sent before it.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using UsbLibrary;
using Xunit;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// The rules the read-out rests on, with frames handed to Form1's receive path as the USB HID
    /// component hands them on.
    /// </summary>
    public class ReadOutRuleTests : IDisposable
    {
        private Form1 form;

        public ReadOutRuleTests()
        {
            Environment.SetEnvironmentVariable("USBHID_PORT", "1");
            form = Ui.Run(() => { Form1 f = new Form1(); f.Show(); return f; });
        }

        public void Dispose()
        {
            Ui.Run(() => form.Dispose());
        }

        private void Receive(CommandSet command, params byte[] payload)
        {
            // Layout: byte 1 holds the command, byte 3 the payload length, and the payload starts
            // at byte 5; every other byte is zero. With 11 bytes the payload can be at most 6
            // bytes long, and a longer one makes CopyTo throw. "V1.20o" fills it exactly.
            byte[] frame = new byte[11];
            frame[1] = (byte)command;
            frame[3] = (byte)payload.Length;
            payload.CopyTo(frame, 5);
            Ui.Run(() => typeof(Form1).GetMethod("usbHid_OnDataRecieved", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new DataRecievedEventArgs(frame) }));
        }

        private void Receive(CommandSet command, int value)
        {
            // BitConverter uses the machine's byte order, little-endian on x86: 3725 (0x0E8D)
            // becomes the four bytes 8D 0E 00 00.
            Receive(command, BitConverter.GetBytes(value));
        }

        private T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private string Text(string field)
        {
            return Ui.Run(() => Get<Control>(field).Text);
        }

        [Fact]
        public void ErrorBitsAreNamedAndWarningClassesPicked()
        {
            Receive(CommandSet.SystemError, 0x3);
            Receive(CommandSet.AkkuError, 0x2);
            Receive(CommandSet.HardwareError, 0x41);
            // The report is one comma-separated list, read after all three error frames.
            Assert.Equal("Contol time overrun, Pressure error, Voltage underrun, ADC-Error, Pressure sensor error", Text("txtErrorReport"));

            DataCurve curve = new DataCurve();
            // Only Errors and Warnings change between the four calls; the date, the time and the
            // 233 data bytes stay fixed.
            curve.Date = new byte[] { 26, 12, 10 };
            curve.Time = new byte[] { 16, 20 };
            curve.Data = new byte[233];
            MethodInfo show = typeof(Form1).GetMethod("ShowCurve", BindingFlags.Instance | BindingFlags.NonPublic);
            // Both text boxes are read after each call, and an empty string means no name or class
            // is shown.
            string[][] seen = new string[4][];
            ushort[,] cases = { { 0x2002, 0x4001 }, { 0x4030, 0x8003 }, { 0x8003, 0x4000 }, { 0x6001, 0x2001 } };
            for (int i = 0; i < 4; i++)
            {
                curve.Errors = cases[i, 0];
                curve.Warnings = cases[i, 1];
                Ui.Run(() => show.Invoke(form, new object[] { curve }));
                seen[i] = new[] { Text("txtCurveError"), Text("txtCurveWarning") };
            }
            Assert.Equal(new[] { "Voltage underrun", "Service" }, seen[0]);
            Assert.Equal(new[] { "Overheat, Power stage error", "Akku" }, seen[1]);
            Assert.Equal(new[] { "Contol time overrun, Pressure error", "" }, seen[2]);
            Assert.Equal(new[] { "", "Pressure" }, seen[3]);
        }

        [Fact]
        public void DesiredPressureNeedsFirmware121WithOAndFallsBackTo200To550()
        {
            // The spinner is expected to show only for "V1.21o", taking its range from both
            // limits. "V1.20o" and "V1.21 " keep it hidden whichever limit arrives first.
            NumericUpDown desired = Get<NumericUpDown>("numDesiredPressure");
            Receive(CommandSet.FirmwareVersion, Encoding.ASCII.GetBytes("V1.20o"));
            Receive(CommandSet.DesiredPressureLimitL, 300);
            Receive(CommandSet.DesiredPressureLimitH, 600);
            Assert.False(Ui.Run(() => desired.Visible));

            Receive(CommandSet.FirmwareVersion, Encoding.ASCII.GetBytes("V1.21 "));
            Receive(CommandSet.DesiredPressureLimitH, 600);
            Receive(CommandSet.DesiredPressureLimitL, 300);
            Assert.False(Ui.Run(() => desired.Visible));

            Receive(CommandSet.FirmwareVersion, Encoding.ASCII.GetBytes("V1.21o"));
            Receive(CommandSet.DesiredPressureLimitL, 300);
            Receive(CommandSet.DesiredPressureLimitH, 600);
            Assert.True(Ui.Run(() => desired.Visible && desired.Minimum == 300 && desired.Maximum == 600));

            // An upper limit of 0, or a lower limit above the upper one (600 over 400), gives the
            // range 200 to 550 instead of the received values.
            Receive(CommandSet.DesiredPressureLimitH, 0);
            Receive(CommandSet.DesiredPressureLimitL, 300);
            Assert.True(Ui.Run(() => desired.Minimum == 200 && desired.Maximum == 550));

            Receive(CommandSet.DesiredPressureLimitL, 600);
            Receive(CommandSet.DesiredPressureLimitH, 400);
            Assert.True(Ui.Run(() => desired.Minimum == 200 && desired.Maximum == 550));
        }

        [Fact]
        public void ServiceDateIsBuiltFieldByField()
        {
            // The checkbox is expected to follow each new field. The first three frames give 31
            // January 2026 and set it. Day 32, month 13 and year 1900 each clear it, and month 3
            // sets it again.
            CheckBox enabled = Get<CheckBox>("checkBox1");
            Receive(CommandSet.ServiceStartMonth, 1);
            Receive(CommandSet.ServiceStartDay, 31);
            Receive(CommandSet.ServiceStartYear, 2026);
            // ToShortDateString follows the current culture, so the expected text is built the
            // same way as the shown one.
            Assert.Equal(new DateTime(2026, 1, 31).ToShortDateString(), Text("txtGuarantee"));
            Assert.True(Ui.Run(() => enabled.Checked));

            Receive(CommandSet.ServiceStartDay, 32);
            Assert.False(Ui.Run(() => enabled.Checked));
            Receive(CommandSet.ServiceStartMonth, 3);
            Assert.True(Ui.Run(() => enabled.Checked));
            Receive(CommandSet.ServiceStartMonth, 13);
            Assert.False(Ui.Run(() => enabled.Checked));
            Receive(CommandSet.ServiceStartYear, 1900);
            Assert.False(Ui.Run(() => enabled.Checked));
        }

        [Fact]
        public void RunningTimeCountsWholeHours()
        {
            // 3725 seconds = 3600 (1 h) + 120 (2 min) + 5 s, shown as 01:02:05.
            Receive(CommandSet.OperatingHours, 3725);
            Assert.Equal("01:02:05", Text("txtOperatingTime"));
        }
    }
}
