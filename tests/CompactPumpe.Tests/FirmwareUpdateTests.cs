using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// Form1's firmware update through the programming library's stand-in, whose pump flash is
    /// the file named by DFU_DEVICE.
    /// </summary>
    public class FirmwareUpdateTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private Form1 form;

        public FirmwareUpdateTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "flash.bin"), new byte[0]);
            Environment.SetEnvironmentVariable("DFU_DEVICE", Path.Combine(dir, "flash.bin"));
            Environment.SetEnvironmentVariable("USBHID_PORT", "1");
            Properties.Settings.Default.Language = "";
            form = Ui.Run(() => { Form1 f = new Form1(); f.Show(); return f; });
        }

        public void Dispose()
        {
            Ui.Run(() => form.Dispose());
            Environment.SetEnvironmentVariable("DFU_DEVICE", null);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Starts Form1's update with the given firmware on a worker thread, as the FW Update
        /// button does.
        /// </summary>
        private Thread Update(byte[] firmware)
        {
            string file = Path.Combine(dir, "new.dfu");
            File.WriteAllBytes(file, firmware);
            Thread worker = new Thread(() => typeof(Form1).GetMethod("DoUpdate", Private).Invoke(form, new object[] { file }));
            worker.IsBackground = true;
            worker.Start();
            return worker;
        }

        [Fact]
        public void UpdateWritesTheFirmwareIntoTheFlash()
        {
            byte[] firmware = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();
            Assert.True(Update(firmware).Join(20000));
            Assert.Equal(firmware, File.ReadAllBytes(Path.Combine(dir, "flash.bin")));
            ToolStripStatusLabel status = (ToolStripStatusLabel)typeof(Form1).GetField("lblStatus", Private).GetValue(form);
            Assert.Equal("Firmware update successful.", Ui.Run(() => status.Text));
        }

        [Fact]
        public void EmptyFirmwareShowsTheErrorCode()
        {
            Form[] before = Ui.Run(() => Application.OpenForms.Cast<Form>().ToArray());
            Thread worker = Update(new byte[0]);
            Form box = null;
            // The box is made on the worker thread; once its window exists, Invoke runs on that thread.
            Ui.WaitFor(() => (box = Application.OpenForms.Cast<Form>().Except(before).FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated)) != null);
            string text = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
            box.Invoke(new Action(box.Close));
            Assert.True(worker.Join(20000));
            Assert.Equal("Updating Failed, Error:2", text);
        }
    }
}
