using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
        /// Clicks FW Update on the Firmware tab and chooses the given firmware in its file dialog.
        /// </summary>
        private void Update(byte[] firmware)
        {
            string file = Path.Combine(dir, "new.dfu");
            File.WriteAllBytes(file, firmware);
            Button button = Ui.Run(() =>
            {
                Ui.Find<TabControl>(form, "tabControl1").SelectedTab = Ui.Find<TabPage>(form, "tabErrorProtocol");
                return Ui.Find<Button>(form, "btnFirmware");
            });
            Ui.Answer(Ui.Open(form, button.PerformClick), file);
        }

        /// <summary>
        /// Waits for the message box that is not among the given forms, closes it and returns its
        /// text.
        /// </summary>
        private static string Box(Form[] before)
        {
            Form box = null;
            // An update's box is made on its worker thread; once its window exists, Invoke runs on that thread.
            Ui.WaitFor(() => (box = Application.OpenForms.Cast<Form>().Except(before).FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated)) != null);
            string text = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
            box.Invoke(new Action(box.Close));
            return text;
        }

        [Fact]
        public void UpdateWritesTheFirmwareIntoTheFlash()
        {
            byte[] firmware = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();
            Update(firmware);
            ToolStripStatusLabel status = (ToolStripStatusLabel)typeof(Form1).GetField("lblStatus", Private).GetValue(form);
            Ui.WaitFor(() => status.Text == "Firmware update successful.");
            Assert.Equal(firmware, File.ReadAllBytes(Path.Combine(dir, "flash.bin")));
        }

        [Fact]
        public void EmptyFirmwareShowsTheErrorCode()
        {
            Form[] before = Ui.Run(() => Application.OpenForms.Cast<Form>().ToArray());
            Update(new byte[0]);
            Assert.Equal("Updating Failed, Error:2", Box(before));
        }

        [Fact]
        public void NoDeviceInProgrammingModeWarnsAndLeavesTheFlash()
        {
            Environment.SetEnvironmentVariable("DFU_DEVICE", null);
            Form[] before = Ui.Run(() => Application.OpenForms.Cast<Form>().ToArray());
            Update(new byte[] { 1, 2, 3 });
            Assert.StartsWith("No device found." + Environment.NewLine + "Please connect your device", Box(before));
            Assert.Empty(File.ReadAllBytes(Path.Combine(dir, "flash.bin")));
        }
    }
}
