/*
 * Drives the report and single-page printing against a running PumpDevice. PumpRun provides the
 * device, and Ui.Open catches each modal window as it appears. Print carries the open preview
 * through its print dialog to the default printer, which writes a PDF into ~/PDF. pdftotext turns
 * that PDF back into text split into pages, so the tests check what was really printed. Curve
 * times are built from DeviceTests dates and formatted on the UI thread, so they use that thread's
 * culture.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CompactPumpe.Tests
{
    /// <summary>
    /// Report and Print Single, from their buttons through Form2, the print preview and the print
    /// dialog to the PDF printer (cups-pdf, writing into ~/PDF).
    /// </summary>
    public class ReportTests
    {
        private static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        /// <summary>
        /// Searches depth-first: each control is tested before its children, and the first match in
        /// Controls order wins. Returns null when nothing matches.
        /// </summary>
        private static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                Control found = match(c) ? c : Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Prints from the open preview through the print dialog to the default (PDF) printer,
        /// closes the preview and returns the text of each printed page.
        /// </summary>
        private static string[] Print(PumpRun run)
        {
            Form preview = run.Get<Form>("pdia");
            // Files already in the folder are remembered, so the new PDF is the first file not
            // among them.
            string[] old = Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder) : new string[0];
            ToolStrip strip = (ToolStrip)Ui.Run(() => Find(preview, c => c is ToolStrip));
            // The first toolstrip item is taken as the print button. Ui.Open returns once the
            // print dialog is visible.
            Form dialog = Ui.Open(preview, () => strip.Items[0].PerformClick());
            // The OK click is posted with BeginInvoke, so Ui.Run returns at once instead of
            // waiting inside the printing the click starts.
            Ui.Run(() => preview.BeginInvoke((Action)(() => ((Button)Find(dialog, c => c is Button && c.Text == "OK")).PerformClick())));
            string pdf = null;
            // Polls every 100 ms, up to 600 times, which is about a minute.
            for (int i = 0; i < 600 && pdf == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                pdf = Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder).Except(old).FirstOrDefault() : null;
            }
            Assert.NotNull(pdf);
            // The file can appear before it is fully written; the pause gives the writing time to
            // end before pdftotext reads it.
            System.Threading.Thread.Sleep(1000);
            Ui.Run(() => preview.Close());
            string text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
            // pdftotext ends pages with form feeds, and the blank pieces, such as the one after
            // the last feed, are dropped.
            return text.Split('\f').Where(p => p.Trim() != "").ToArray();
        }

        private const int Count = 16;

        /// <summary>
        /// Curves 0 to 2 fall 2 days after DeviceTests.Second; curves 3 to 15 fall 9 days after it.
        /// </summary>
        private static DateTime Day(int curve)
        {
            return DeviceTests.Second.AddDays(curve < 3 ? 2 : 9);
        }

        [Fact]
        public void ReportOfTwoDaysRunsOntoASecondPage()
        {
            // All device lines except the curves are kept, and 16 curves are added. Curve i starts
            // at hour 8 + i / 4 and minute i % 4 * 15, so curve 5 starts at 09:15 and curve 15 at
            // 11:45.
            string[] device = DeviceTests.Device.Where(l => !l.StartsWith("Curve")).Concat(
                Enumerable.Range(0, Count).Select(i => String.Format("Curve={0:yyyy-MM-dd} {1:D2}:{2:D2} 3600 500 501 31 252 0 0 40 10 50 120 200 240 250", Day(i), 8 + i / 4, i % 4 * 15))).ToArray();
            using (PumpRun run = new PumpRun(device))
            {
                Ui.WaitFor(() => run.Get<ListBox>("lstPressungen").Items.Count > 0);
                Form2 select = (Form2)run.Open(run.Get<Button>("lblReport").PerformClick);
                MonthCalendar calendar = (MonthCalendar)Ui.Run(() => Ui.Find<MonthCalendar>(select, "monthCalendar1"));
                CheckedListBox list = (CheckedListBox)Ui.Run(() => Ui.Find<CheckedListBox>(select, "lstPressungen"));
                // Ticks every curve of the first day (3 items) and of the second day (13 items).
                // Going back to the first day then checks that its three ticks were kept.
                foreach (int curve in new[] { 0, Count - 1 })
                {
                    Ui.Run(() => calendar.SelectionStart = Day(curve));
                    Ui.WaitFor(() => list.Items.Count == (curve == 0 ? 3 : Count - 3));
                    Ui.Run(() => { for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, true); });
                }
                Ui.Run(() => calendar.SelectionStart = Day(0));
                Ui.WaitFor(() => list.CheckedItems.Count == 3);
                Ui.Run(() => Ui.Find<Button>(select, "btnOK").PerformClick());
                // Allows up to 60 seconds for the preview of 16 curves to appear.
                Ui.WaitFor(() => run.Get<Form>("pdia") != null && run.Get<Form>("pdia").Visible, 60);

                string[] pages = Print(run);
                Assert.True(pages.Length >= 2);
                string[] dates = Ui.Run(() => Enumerable.Range(0, Count).Select(i => Day(i).AddHours(8 + i / 4).AddMinutes(i % 4 * 15).ToString("g")).ToArray());
                for (int i = 0; i < Count; i++)
                {
                    // Single also fails unless each sequence number, from #000001 to #000016,
                    // appears on exactly one page.
                    string page = pages.Single(p => p.Contains(String.Format("#{0:D6}", i + 1)));
                    Assert.Contains(dates[i], page);
                }
                // Curves are expected in order: the first on the first page, the last on the last
                // page.
                Assert.Contains("#000001", pages[0]);
                Assert.Contains(String.Format("#{0:D6}", Count), pages[pages.Length - 1]);
                // The polling timer is expected to be running again after the report.
                Assert.True(Ui.Run(() => run.Get<Timer>("timerPolling").Enabled));
            }
        }

        [Fact]
        public void ReportDialogBoldsThePressingDaysOfTheSameMonthInAnotherYear()
        {
            using (PumpRun run = new PumpRun(DeviceTests.Device))
            {
                Ui.WaitFor(() => run.Get<ListBox>("lstPressungen").Items.Count > 0);
                Form2 select = (Form2)run.Open(run.Get<Button>("lblReport").PerformClick);
                MonthCalendar calendar = (MonthCalendar)Ui.Run(() => Ui.Find<MonthCalendar>(select, "monthCalendar1"));
                CheckedListBox list = (CheckedListBox)Ui.Run(() => Ui.Find<CheckedListBox>(select, "lstPressungen"));
                // Going a year ahead and then to the day 19 days after DeviceTests.First shows
                // that month in two different years. That day must still be bolded and list its
                // two curves.
                Ui.Run(() => calendar.SelectionStart = DeviceTests.First.AddYears(1));
                Ui.Run(() => calendar.SelectionStart = DeviceTests.First.AddDays(19));
                Ui.WaitFor(() => list.Items.Count == 2);
                Ui.WaitFor(() => calendar.BoldedDates.Contains(DeviceTests.First.AddDays(19)));
                Ui.Run(() => select.Close());
            }
        }

        [Fact]
        public void SinglePageHoldsTheShownCurveAndTheComment()
        {
            using (PumpRun run = new PumpRun(DeviceTests.Device))
            {
                Ui.WaitFor(() => run.Get<TextBox>("txtCurveMaxPressure").Text != "");
                run.Open(run.Get<Button>("lblPrintSingle").PerformClick);
                PrintDocument document = Ui.Run(() => run.Get<PrintPreviewDialog>("pdia").Document);
                // Renders the page through a PreviewPrintController with the given comment and
                // returns the first page as PNG bytes. Different bytes show that the comment is
                // drawn.
                Func<string, byte[]> page = comment => Ui.Run(() =>
                {
                    run.Get<TextBox>("txtComment").Text = comment;
                    PreviewPrintController preview = new PreviewPrintController();
                    document.PrintController = preview;
                    document.Print();
                    MemoryStream png = new MemoryStream();
                    preview.GetPreviewPageInfo()[0].Image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    return png.ToArray();
                });
                Assert.NotEqual(page(""), page("Seals replaced"));

                string printed = Print(run).Single();
                // (25.2).ToString() uses the current culture, so the expected text carries that
                // culture's decimal separator.
                foreach (string value in new[] { "Serial number: 4711", "Counter: 4", "Total running time: 100:02:05", "Desired pressure: 500", "Maximum pressure: 501", "Battery voltage: " + (25.2).ToString(), "Chip temperature: 31" })
                    Assert.Contains(value, printed);
            }
        }
    }
}
