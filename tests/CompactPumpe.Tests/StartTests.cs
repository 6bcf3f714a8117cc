/*
 * Checks that Form1, started with USBHID_PORT set to 1, shows only the three offline tabs, in this
 * order, and that the selected tab is visible.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CompactPumpe.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsWithoutDeviceShowingTheOfflineTabs()
        {
            Environment.SetEnvironmentVariable("USBHID_PORT", "1");
            Form1 form = Ui.Run(() => { Form1 f = new Form1(); f.Show(); return f; });
            try
            {
                string[] tabs = Ui.Run(() => Ui.Find<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Name).ToArray());
                Assert.Equal(new[] { "tabMaintenanceDiary", "tabErrorProtocol", "tabInformation" }, tabs);
                Assert.True(Ui.Run(() => Ui.Find<TabControl>(form, "tabControl1").SelectedTab.Visible));
            }
            finally
            {
                // The form is disposed on the UI thread, where it was made.
                Ui.Run(() => form.Dispose());
            }
        }
    }
}
