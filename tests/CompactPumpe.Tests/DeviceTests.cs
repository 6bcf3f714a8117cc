using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// Form1 with a device: the USB HID stand-in talking to the pump stand-in.
    /// </summary>
    public class DeviceTests
    {
        // The pressings lie in the two months after this one, a year ago: months other than the
        // current one, which the calendar starts in.
        internal static readonly DateTime First = new DateTime(DateTime.Today.Year - 1, DateTime.Today.Month, 1).AddMonths(1);
        /// <summary>
        /// If today is in month M, First is day 1 of month M+1 a year ago, and Second is day 1 of
        /// the month after that.
        /// </summary>
        internal static readonly DateTime Second = First.AddMonths(1);

        /// <summary>
        /// After its date and time, each Curve record holds a running time in seconds, then two
        /// pressures, of which the second is shown as the maximum, then the chip temperature. The
        /// last numbers are the samples that the graph test draws.
        /// </summary>
        internal static readonly string[] Device =
        {
            "SerialNumber=4711", "FirmwareVendor=PUMPFW", "FirmwareVersion=V1.21o", "OperatingHours=360125",
            "ServiceLimit=850", "HardwareError=16", "BatteryVoltage=252", "BoardTemperature=31", "DesiredPressure=500",
            "DesiredPressureLimitL=300", "DesiredPressureLimitH=600", "PressureDeviationL=10", "PressureDeviationH=5",
            "ServiceStartDay=1", "ServiceStartMonth=3", "ServiceStartYear=2026",
            "Curve=" + First.AddDays(19).ToString("yyyy-MM-dd") + " 09:12 351200 500 498 29 254 0 0 40 10 50 120 200 240 249",
            "Curve=" + First.AddDays(19).ToString("yyyy-MM-dd") + " 14:40 351260 500 502 30 251 0 0 40 10 50 120 200 240 251",
            "Curve=" + Second.AddDays(2).ToString("yyyy-MM-dd") + " 08:31 358800 480 500 33 247 0 0 40 10 50 120 200 240 250",
            "Curve=" + Second.AddDays(9).ToString("yyyy-MM-dd") + " 16:20 360125 500 501 31 252 0 0 40 10 50 120 200 240 250"
        };

        [Fact]
        public void ArrivalReadsOutTheToolInformation()
        {
            using (PumpRun run = new PumpRun(Device))
            {
                Ui.WaitFor(() => run.Get<ListBox>("lstPressungen").Items.Count > 0);
                Assert.Contains(run.Get<TabPage>("tabMachineState"), Ui.Run(() => run.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().ToList()));
                Assert.Equal("4711", run.Text("txtSerial"));
                // Four curve records are expected to give an operating counter of 4.
                Assert.Equal("4", run.Text("txtOperatingCounter"));
                Assert.Equal("850", run.Text("txtService"));
                // 360125 s = 100 h (360000 s) + 2 min (120 s) + 5 s.
                Assert.Equal("100:02:05", run.Text("txtOperatingTime"));
                Assert.Equal("Overheat", run.Text("txtErrorReport"));
                // The expected text uses the current culture's decimal separator, because
                // float.ToString formats it.
                Assert.Equal((25.2f).ToString(), run.Text("txtBatteryVolt"));
                Assert.Equal("31", run.Text("txtBoardTemp"));
                // The Device lines hold no Date or Time, so the test expects the pump's date to be
                // today.
                Assert.StartsWith(DateTime.Today.ToShortDateString(), run.Text("txtSystemDate"));
                Assert.Equal("PUMPFWV1.21o", run.Text("txtFWVersion"));
                Assert.Equal(new DateTime(2026, 3, 1).ToShortDateString(), run.Text("txtGuarantee"));
                NumericUpDown desired = run.Get<NumericUpDown>("numDesiredPressure");
                // The bounds come from DesiredPressureLimitL and DesiredPressureLimitH, and the
                // value from DesiredPressure.
                Assert.True(Ui.Run(() => desired.Visible && desired.Minimum == 300 && desired.Maximum == 600 && desired.Value == 500));
            }
        }

        [Fact]
        public void NewestPressingIsShownOnItsDay()
        {
            using (PumpRun run = new PumpRun(Device))
            {
                ListBox list = run.Get<ListBox>("lstPressungen");
                Ui.WaitFor(() => list.Items.Count > 0);
                MonthCalendar calendar = run.Get<MonthCalendar>("monthCalendar1");
                // The selection is expected on the newest record's day, Second plus 9 days.
                Assert.Equal(Second.AddDays(9), Ui.Run(() => calendar.SelectionStart));
                SelectionRange shown = Ui.Run(() => calendar.GetDisplayRange(true));
                Assert.InRange(Second.AddDays(9), shown.Start, shown.End);
                // Only the days with records in the shown month are bolded: Second plus 2 and plus
                // 9. First's day, which is in another month, is not.
                Assert.Equal(new[] { Second.AddDays(2), Second.AddDays(9) }, Ui.Run(() => calendar.BoldedDates));
                // The newest day has one record, expected as the boxed long 4.
                Assert.Equal(new object[] { 4L }, Ui.Run(() => list.Items.Cast<object>().ToArray()));
                Assert.Equal(0, Ui.Run(() => list.SelectedIndex));
                // "G" formats the date and time in the current culture, as the form is expected
                // to.
                Assert.Equal(Second.AddDays(9).AddHours(16).AddMinutes(20).ToString("G"), run.Text("txtCurveDate"));
                Assert.Equal("501", run.Text("txtCurveMaxPressure"));
                ZedGraph.CurveItem curve = Ui.Run(() => run.Get<ZedGraph.ZedGraphControl>("zedGraphControl1").GraphPane.CurveList["Curve"]);
                // Origin, the samples up to the peak doubled, the maximum pressure, the drop.
                Assert.Equal(new double[] { 0, 20, 100, 240, 400, 480, 500, 501, 0 }, Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].Y));
            }
        }

        [Fact]
        public void PickingAPressingShowsIt()
        {
            using (PumpRun run = new PumpRun(Device))
            {
                Ui.WaitFor(() => run.Get<ListBox>("lstPressungen").Items.Count > 0);
                // First plus 19 days holds the two records timed 09:12 and 14:40.
                Ui.Run(() => run.Get<MonthCalendar>("monthCalendar1").SelectionStart = First.AddDays(19));
                ListBox list = run.Get<ListBox>("lstPressungen");
                Ui.WaitFor(() => list.Items.Count == 2);
                Ui.Run(() => list.SelectedIndex = 1);
                // Picking index 1 selects the second record of that day, number 2.
                Ui.WaitFor(() => run.Text("txtCurveCounter") == "2");
                Assert.Equal(First.AddDays(19).AddHours(14).AddMinutes(40).ToString("G"), run.Text("txtCurveDate"));
                // 351260 s = 97 h (349200 s) + 34 min (2040 s) + 20 s.
                Assert.Equal("97:34:20", run.Text("txtCurveRunningTime"));
                Assert.Equal("30", run.Text("txtCurveChipTemp"));
            }
        }

        [Fact]
        public void PickingADateInAnotherMonthListsItsPressingsAndBoldsItsDays()
        {
            using (PumpRun run = new PumpRun(Device))
            {
                ListBox list = run.Get<ListBox>("lstPressungen");
                Ui.WaitFor(() => list.Items.Count > 0);
                MonthCalendar calendar = run.Get<MonthCalendar>("monthCalendar1");
                // First the same month a year later: going back is a month change too.
                Ui.Run(() => calendar.SelectionStart = First.AddYears(1));
                // Returning to First's month must list both of its records and bold that day.
                Ui.Run(() => calendar.SelectionStart = First.AddDays(19));
                Ui.WaitFor(() => list.Items.Count == 2);
                Ui.WaitFor(() => calendar.BoldedDates.Contains(First.AddDays(19)));
                Ui.Run(() => calendar.SelectionStart = Second.AddDays(2));
                // Second plus 2 days holds a single record, number 3.
                Ui.WaitFor(() => list.Items.Count == 1 && list.Items[0].Equals(3L));
            }
        }

        [Fact]
        public void PollingRefreshesTheBattery()
        {
            using (PumpRun run = new PumpRun(Device))
            {
                TextBox battery = run.Get<TextBox>("txtBatteryVolt");
                Ui.WaitFor(() => battery.Text != "");
                // Blanking the box and waiting for 25.2 to return shows that a later poll rewrote
                // it, since the arrival readout alone would leave it empty.
                Ui.Run(() => battery.Text = "");
                Ui.WaitFor(() => battery.Text == (25.2f).ToString(), 5);
            }
        }

        [Fact]
        public void CompletedPressingIsAddedToToday()
        {
            using (PumpRun run = new PumpRun(Device))
            {
                ListBox list = run.Get<ListBox>("lstPressungen");
                Ui.WaitFor(() => list.Items.Count > 0);
                // Today has no records, so the list empties before the pressing is made.
                Ui.Run(() => run.Get<MonthCalendar>("monthCalendar1").SelectionStart = DateTime.Today);
                Ui.WaitFor(() => list.Items.Count == 0);
                run.Type("press");
                Ui.WaitFor(() => list.Items.Count == 1);
                // The new item is expected as a uint 5, while items from the readout are longs.
                Assert.Equal(5u, Ui.Run(() => list.SelectedItem));
                Assert.Equal("5", run.Text("txtOperatingCounter"));
                // One more pressing is expected to take ServiceLimit from 850 to 849.
                Assert.Equal("849", run.Text("txtService"));
                Ui.WaitFor(() => run.Get<TextBox>("txtCurveCounter").Text == "5");
                Assert.StartsWith(DateTime.Today.ToShortDateString(), run.Text("txtCurveDate"));
            }
        }

        [Fact]
        public void AdjustDateSetsThePumpClockToNow()
        {
            // The extra lines set the pump clock to a known past date and time, so the adjustment
            // can be seen.
            using (PumpRun run = new PumpRun(Device.Concat(new[] { "Date=2020-01-02", "Time=08:00:00" }).ToArray()))
            {
                Assert.StartsWith(new DateTime(2020, 1, 2).ToShortDateString(), run.Text("txtSystemDate"));
                Ui.Run(() => run.Get<Button>("btnAdjustDate").PerformClick());
                run.WaitForPump("Date=" + DateTime.Today.ToString("yyyy-MM-dd"));
                TimeSpan time = TimeSpan.Parse(run.WaitForPump("Time=").Substring(5));
                // The pump time may lag the test's clock by up to a minute and lead it by up to a
                // second.
                Assert.InRange(DateTime.Now.TimeOfDay - time, TimeSpan.FromSeconds(-1), TimeSpan.FromMinutes(1));
                Ui.WaitFor(() => run.Get<TextBox>("txtSystemDate").Text.StartsWith(DateTime.Today.ToShortDateString()));

                // With the device gone, the button says so instead of failing.
                run.Type("unplug");
                Ui.WaitFor(() => run.Get<ToolStripStatusLabel>("lblStatus").Text == "Device disconnected.");
                Form box = run.Open(run.Get<Button>("btnAdjustDate").PerformClick);
                // The message text is read from the box's private msgbox_text field.
                Assert.Equal("Device disconnected.", Ui.Run(() => box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)));
                Ui.Run(() => box.Close());
            }
        }

        [Fact]
        public void DesiredPressureIsSentWithOk()
        {
            using (PumpRun run = new PumpRun(Device))
            {
                NumericUpDown desired = run.Get<NumericUpDown>("numDesiredPressure");
                Ui.WaitFor(() => desired.Visible);
                // The value is set and OK clicked in one step. The test then expects the pump to
                // receive the new value.
                Ui.Run(() => { desired.Value = 450; run.Get<Button>("button3").PerformClick(); });
                run.WaitForPump("DesiredPressure=450");
            }
        }

        [Fact]
        public void RemovalClearsTheToolInformationAndClosesTheReportDialog()
        {
            using (PumpRun run = new PumpRun(Device))
            {
                Ui.WaitFor(() => run.Get<ListBox>("lstPressungen").Items.Count > 0);
                // The report dialog is opened first, so the unplug has something to close.
                Form report = run.Open(run.Get<Button>("lblReport").PerformClick);
                run.Type("unplug");
                Ui.WaitFor(() => run.Get<ToolStripStatusLabel>("lblStatus").Text == "Device disconnected.");
                // The dialog is expected to be hidden and Form1's printDialog field cleared.
                Ui.WaitFor(() => !report.Visible && run.Get<Form2>("printDialog") == null);
                Assert.False(Ui.Run(() => run.Get<Timer>("timerPolling").Enabled));
                Assert.DoesNotContain(run.Get<TabPage>("tabMachineState"), Ui.Run(() => run.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().ToList()));
                // Removing the machine-state tab must still leave a visible tab selected.
                Assert.True(Ui.Run(() => run.Get<TabControl>("tabControl1").SelectedTab.Visible));
                Assert.Equal("", run.Text("txtSerial"));
                Assert.Equal("", run.Text("txtFWVersion"));
            }
        }
    }
}
