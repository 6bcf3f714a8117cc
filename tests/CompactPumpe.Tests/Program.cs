using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CompactPumpe.Properties;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// Runs Form1 in a process of its own, started by LanguageTests and ManualTests from the test
    /// output folder: Form1 reads lang.xml and looks for the manuals in the folder of the program
    /// started, and under the test runner that is the SDK's folder. "flag" starts with no saved
    /// language and clicks the French flag; "start" starts with the saved one and then clears it;
    /// "manuals" clicks both manual links. Prints what the window shows.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Environment.SetEnvironmentVariable("USBHID_PORT", "1");
            if (args[0] == "flag")
            {
                Settings.Default.Language = "";
                Settings.Default.Save();
            }
            Form1 form = new Form1();
            form.Show();
            if (args[0] == "flag")
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<PictureBox>(form, "pictureBox4"), new object[] { EventArgs.Empty });
            }
            if (args[0] == "manuals")
            {
                foreach (string link in new[] { "linkLabel1_MouseDown", "linkLabel2_MouseDown" })
                    typeof(Form1).GetMethod(link, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            }
            Console.WriteLine(string.Join("|", Settings.Default.Language, Ui.Find<Control>(form, "tabMaintenanceDiary").Text, Ui.Find<Control>(form, "lblSerial").Text,
                Ui.Find<Control>(form, "pnlLanguage").Text, form.Text, Thread.CurrentThread.CurrentCulture.Name));
            form.Dispose();
            if (args[0] == "start")
            {
                Settings.Default.Language = "";
                Settings.Default.Save();
            }
        }
    }
}
