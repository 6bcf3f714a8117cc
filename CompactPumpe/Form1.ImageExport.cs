/*
 * Builds PNG exports of pump pressure curves and handles several Form1 events. GetCurveImage
 * renders one DataCurve with coloured pressure bands into a bitmap. The multi-curve report queues
 * one OperatingCurve request per selected id and waits for repCurvesFinished. It then lays the
 * curves in repCurves out across pages, each with a GetCurveImage thumbnail. The single export
 * redraws what the form shows. The parameter transfer fills controls from an XML file, queues
 * device writes in WriteQueue and calls StartWriteQueue. Both the report and the transfer share
 * WriteQueue, initialQueueCount and the report counters with the rest of Form1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using UsbLibrary;
using System.Runtime.InteropServices;
using ZedGraph;
using System.Resources;
using System.Diagnostics;

namespace CompactPumpe {
    public partial class Form1 : Form {

        /// <summary>
        /// Vendor and product id pair kept as public static fields, so every Form1 instance and any
        /// other code share one value.
        /// </summary>
        public static int DevVendor = 0x0483;
        public static int DevProduct = 0x5750;

        /// <summary>
        /// Draws the curve on a ZedGraphControl built only for this call and copies its pane into a
        /// new bitmap of the given width, height and dpi. The caller owns that bitmap and must
        /// dispose it, as the report does after drawing it.
        /// </summary>
        private Bitmap GetCurveImage(DataCurve msg, int width, int height, int dpi) {
            ZedGraphControl graph = new ZedGraphControl();
            int peak = 0;
            int peakIndex = 0;
            // Scans from the last sample down to index 1 for the highest value; index 0 is never
            // compared, and with strict ">" the highest index wins on ties. If no sample exceeds
            // zero, peakIndex stays 0 and only the first sample is plotted.
            for(var r = msg.Data.Length-1;r>0;r--) {
                if(msg.Data[r]>peak) {
                    peak = msg.Data[r];
                    peakIndex = r;
                }
            }
            graph.GraphPane.CurveList.Clear();
            PointPairList pRedMin = new PointPairList();
            PointPairList pRedMax = new PointPairList();
            PointPairList pYellow = new PointPairList();
            PointPairList pGreen = new PointPairList();
            PointPairList pWhite = new PointPairList();
            PointPairList pCur = new PointPairList();
            // Samples sit 50 x units apart, and the first starts StartCount slots in after a (0,0)
            // origin point. For example, StartCount 3 puts sample 0 at x = 150.
            double xDiff = msg.StartCount * 50;
            pCur.Add(new PointPair(0, 0));
            // Band limits are percentages of the desired pressure. Desired 100 with numDeriveLow
            // 10 and numDeriveHigh 15 gives low 90 and high 115.
            decimal low = msg.DesiredPressure - msg.DesiredPressure * numDeriveLow.Value / 100;
            decimal high = msg.DesiredPressure + msg.DesiredPressure * numDeriveHigh.Value / 100;
            // Chart top is the larger of the plotted (doubled) peak and the upper band, plus 10.
            double hMax = peak * 2 > Convert.ToDouble(high) ? peak * 2 + 10 : Convert.ToDouble(high) + 10;
            // The white zone reaches 40% of the desired pressure, for example 40 when desired is
            // 100.
            double whiteTop = msg.DesiredPressure * 0.4;
            pRedMin.Add(0, Convert.ToDouble(low));
            pRedMax.Add(0, hMax);
            pGreen.Add(0, Convert.ToDouble(high));
            pYellow.Add(0, Convert.ToDouble(msg.DesiredPressure));
            pWhite.Add(0, whiteTop);
            // Only samples 0 through peakIndex are plotted, each doubled; later samples are
            // dropped. Trace: Data {5,20,40,30} with StartCount 0 gives peak 40 at index 2. The
            // points are (0,0), (0,10), (50,40) and (100,80), and xDiff ends at 150.
            for (int i = 0; i <= peakIndex; i++) {
                pCur.Add(new PointPair(xDiff, msg.Data[i] * 2));
                xDiff += 50;
            }
            // The curve ends with a point at MaxPressure and then falls to 0 one x unit later. In
            // the trace above, these are (150, MaxPressure) and (151, 0).
            pCur.Add(new PointPair(xDiff, msg.MaxPressure));
            pCur.Add(new PointPair(xDiff + 1, 0));
            // The bands run to twice the curve's end. The x scale max set below hides the extra
            // part, so the fills span the full visible width.
            pRedMin.Add(xDiff * 2, Convert.ToDouble(low));
            pRedMax.Add(xDiff * 2, hMax);
            pGreen.Add(xDiff * 2, Convert.ToDouble(high));
            pYellow.Add(xDiff * 2, Convert.ToDouble(msg.DesiredPressure));
            pWhite.Add(xDiff * 2, whiteTop);
            // After the reversal, the fills stack as follows: white from 0 to 40% of desired, red
            // up to low, yellow up to desired, green up to high, and red up to hMax. For example,
            // desired 100 with low 90 and high 115 and peak 60 gives white 0–40, red 40–90, yellow
            // 90–100, green 100–115 and red 115–130.
            LineItem tempRedMax = graph.GraphPane.AddCurve("redmax", pRedMax, Color.Black, SymbolType.None);
            LineItem tempGreen = graph.GraphPane.AddCurve("green", pGreen, Color.Black, SymbolType.None);
            LineItem tempYellow = graph.GraphPane.AddCurve("yellow", pYellow, Color.Black, SymbolType.None);
            LineItem tempRedMin = graph.GraphPane.AddCurve("redmin", pRedMin, Color.Black, SymbolType.None);
            LineItem tempWhite = graph.GraphPane.AddCurve("white", pWhite, Color.Black, SymbolType.None);
            // The x scale ends at the curve's last point so AxisChange fits the x axis to the
            // measured curve, not the doubled band width.
            graph.GraphPane.XAxis.Scale.Max = xDiff + 1;
            tempRedMax.Line.Fill = new Fill(new SolidBrush(Color.FromArgb(255, Color.Red)));
            tempRedMin.Line.Fill = new Fill(new SolidBrush(Color.FromArgb(255, Color.Red)));
            tempGreen.Line.Fill = new Fill(new SolidBrush(Color.FromArgb(255, Color.Green)));
            tempYellow.Line.Fill = new Fill(new SolidBrush(Color.FromArgb(255, Color.Yellow)));
            tempWhite.Line.Fill = new Fill(new SolidBrush(Color.White));
            LineItem tempLine = graph.GraphPane.AddCurve("Curve", pCur, Color.Black, SymbolType.None);
            tempLine.Line.Color = Color.Blue;
            tempLine.Line.Width = 2.0F;
            graph.GraphPane.Title.IsVisible = false;
            graph.GraphPane.Legend.IsVisible = false;
            // ZedGraph draws the first curve on top; reversed, the bands stack as added above and
            // the curve lies over them.
            graph.GraphPane.CurveList.Reverse();
            // AxisChange recalculates the axes from the data and the scale settings above, so it
            // must come after all curves and scale values are in place.
            graph.AxisChange();
            graph.Location = new System.Drawing.Point(10, 19);
            graph.Size = new System.Drawing.Size(680, 187);
            graph.Invalidate();
            Bitmap image = graph.GraphPane.GetImage(width, height, dpi);
            // The control only hosts the pane; it is disposed once the bitmap has been taken. The
            // bitmap itself stays usable for the caller.
            graph.Dispose();
            return image; 
        }

        private delegate void OnDataRecieved(object sender, DataRecievedEventArgs args);

        /// <summary>
        /// Marked StdCall so the native DfuProgrammer library can call back into managed code with
        /// an int value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ProgressCallback(int value);

        /// <summary>
        /// Both functions are bound by name from the native DfuProgrammer library when first
        /// called. If that library cannot be loaded, the first call throws DllNotFoundException.
        /// </summary>
        [DllImport("DfuProgrammer")]
        private static extern int TransmitProgramm(ProgressCallback callback, string file);

        [DllImport("DfuProgrammer")]
        private static extern int GetDeviceCount();

        private delegate void UpdateStatusHandler(int perc, bool NewStatus, bool success);

        /// <summary>
        /// Only the date picker's enabled state follows the check box; the chosen date itself is
        /// kept.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            dtServiceDate.Enabled = checkBox1.Checked;
        }

        /// <summary>
        /// The tabs are hidden when no device is online as the form loads.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            if (!deviceOnline) {
                HideTabs();
            }
        }

        /// <summary>
        /// Only stores the chosen path; the file is read later by the transfer button.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            if(xmlOpenDialog.ShowDialog() == DialogResult.OK) {
                txtParameterFile.Text = xmlOpenDialog.FileName;
            }            
        }

        /// <summary>
        /// The XML part runs only when the path names an existing file. The writes below are queued
        /// from whatever the controls hold, whether or not a file was loaded.
        /// </summary>
        private void btnTransferParam_Click(object sender, EventArgs e) {
            if (txtParameterFile.Text != null && File.Exists(txtParameterFile.Text)) {
                XmlDocument document = new XmlDocument();
                // With no resolver, XmlDocument does not fetch external DTDs or entities while
                // loading.
                document.XmlResolver = null;
                document.Load(txtParameterFile.Text);
                // Each element's "name" is matched to a NumericUpDown in pnlSingleParam with the same
                // control name (comments are passed over); a missing "name" or "value" attribute
                // throws. The "Service" element holds the service date as a Windows file time in UTC
                // and its "enabled" flag.
                foreach (XmlNode node in document.DocumentElement.SelectNodes("*")) {
                    foreach (Control contr in pnlSingleParam.Controls) {
                        if (contr.Name == node.Attributes["name"].InnerText) {
                            ((NumericUpDown)contr).Value = Convert.ToDecimal(node.Attributes["value"].InnerText);
                            break;
                        } else {
                            // "Service" has no NumericUpDown of that name, so it is handled in the
                            // else branch while scanning the panel.
                            if (node.Attributes["name"].InnerText == "Service") {
                                if (node.Attributes["enabled"].InnerText == "1") {
                                    // The value is a count of 100-nanosecond ticks read as a UTC
                                    // file time. A non-numeric value throws in Convert.ToInt64.
                                    dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
                                    checkBox1.Checked = dtServiceDate.Enabled = true;
                                } else {
                                    dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
                                    checkBox1.Checked = dtServiceDate.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }            
            // Device units are scaled from the form's decimals: seconds times 1000 (2.5 becomes
            // 2500), voltages and current times 10 (12.6 becomes 126). Convert rounds half to even
            // and throws OverflowException outside the target type's range, for example above
            // 65535 for UInt16.
            WriteQueue.Add(new WriteValue(CommandSet.MaxOperatingTime, Convert.ToUInt16(numMaxOperatingTime.Value * 1000), true));
            WriteQueue.Add(new WriteValue(CommandSet.WarningVoltage, Convert.ToUInt16(numWarningVoltage.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.LimitVoltage, Convert.ToUInt16(numLimitVoltage.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, Convert.ToUInt32(numServiceLimit.Value), true));
            // With the service check box cleared, day, month and year are all sent as 0.
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Day : 0), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Month : 0), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, Convert.ToUInt16(checkBox1.Checked ? dtServiceDate.Value.Year : 0), true));
            WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMin, Convert.ToInt16(numTemperatureLimitMin.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMax, Convert.ToInt16(numTemperatureLimitMax.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.PowerOffTime, Convert.ToUInt16(numPowerOffTime.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, Convert.ToUInt16(numPressure.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.Current_Limit, Convert.ToUInt16(numCurrent_Limit.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(numServoOverrunTime.Value), true));
            if (chkDateTime.Checked) {
                byte[] tempDate = new byte[3];
                // Year is sent as an offset from 2000 in one byte, so Convert.ToByte throws once
                // Year - 2000 leaves 0..255.
                tempDate[0] = Convert.ToByte(DateTime.Now.Year - 2000);
                tempDate[1] = Convert.ToByte(DateTime.Now.Month);
                tempDate[2] = Convert.ToByte(DateTime.Now.Day);
                WriteQueue.Add(new WriteValue(CommandSet.Date, tempDate, true));
                // Time is sent as whole seconds since midnight, for example 13:30:15 becomes
                // 48615.
                WriteQueue.Add(new WriteValue(CommandSet.Time, Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds), true));
            }
            // Either counter check box leads to one write of 0 to OperatingCounter.
            if (chkDelPressingCycles.Checked || chkDelServiceCounter.Checked) {
                WriteQueue.Add(new WriteValue(CommandSet.OperatingCounter, 0, true));
            }
            if (chkDelOpHours.Checked) {
                WriteQueue.Add(new WriteValue(CommandSet.OperatingHours, 0, true));
            }
            // These zero writes are added after the service date entries above, so they come later
            // in the queue.
            if (chkDelGuarantee.Checked) {
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, 0, true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, 0, true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, 0, true));
            }
            // The short pause and DoEvents calls let pending window messages run before the queue
            // length is recorded in initialQueueCount and the queue is started.
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();
            Application.DoEvents();
            initialQueueCount = WriteQueue.Count;
            StartWriteQueue();
        }

        private void btnDelPressingCycles_Click(object sender, EventArgs e) {
        }

        private void btnDelOpHours_Click(object sender, EventArgs e) {
        }

        private void btnResetGuarantee_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Exports the curves chosen in Form2 as one or more PNG pages. It first fetches them from
        /// the device through the write queue, then lays out as many as fit on each page.
        /// </summary>
        private void reportToolStripMenuItem_Click(object sender, EventArgs e) {
            // Polling is paused for the whole export and turned back on at the end, including
            // after a cancelled dialog, while the device is still there.
            timerPolling.Enabled = false;
            printDialog = new Form2();
            printDialog.Owner = this;
            printDialog.init();
            if (printDialog.ShowDialog(this) == DialogResult.OK) {
                // Sorting orders the report by curve id in ascending order.
                printDialog.selectedCurves.Sort();
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "PNG Images (*.png)|*.png";
                if (sfd.ShowDialog() == DialogResult.OK) {
                    bool next = true;
                    int pageIndex = 0;
                    repCurveIds = printDialog.selectedCurves;
                    foreach(int curveId in printDialog.selectedCurves) {
                        // Each request is 6 bytes: the 4-byte curve id in machine byte order, then
                        // the low 2 bytes of a part number of 0. On a little-endian machine, id
                        // 258 becomes 02 01 00 00 00 00.
                        byte[] request = new byte[6];
                        byte[] idBytes = BitConverter.GetBytes(curveId);
                        byte[] partBytes = BitConverter.GetBytes(0);
                        Array.Copy(idBytes, request, 4);
                        Array.Copy(partBytes, 0, request, 4, 2);
                        WriteQueue.Add(new WriteValue(CommandSet.OperatingCurve, request,false));
                    }                    
                    // The receive counter is reset before the queue starts, so incoming curves are
                    // counted from the first entry.
                    currentRecvRepCurve = 0;
                    StartWriteQueue();                    
                    // The progress count is the number of curve requests plus one.
                    initialQueueCount = printDialog.selectedCurves.Count + 1;
                    // This handler stays in the loop until repCurvesFinished is true, and there is
                    // no time limit. The repeated DoEvents calls keep window messages and timers
                    // running while it waits.
                    while (!repCurvesFinished) {
                        Application.DoEvents();
                        Application.DoEvents();
                        Application.DoEvents();
                        Application.DoEvents();
                    }
                    // The flag is reset so the next export waits again.
                    repCurvesFinished = false;
                    progressBar.Value = 0;
                    // Each pass draws one 874×1240 page with a 20-pixel margin, saves it, and
                    // repeats while curves remain.
                    while (next) {
                        Bitmap myImage = new Bitmap(874, 1240);
                        Rectangle borders = new Rectangle(new Point(20, 20), new Size(myImage.Width - 40, myImage.Height - 40));
                        Graphics g = Graphics.FromImage(myImage);
                        g.Clear(Color.White);
                        Font titleFont = new Font("Arial", 14, System.Drawing.FontStyle.Bold);
                        SizeF titleSize = g.MeasureString(ProtocolName, titleFont);
                        g.FillRectangle(Brushes.LightGray, borders.X, borders.Y, borders.Width, titleSize.Height);                        
                        g.DrawString(ProtocolName, titleFont, Brushes.Black, new PointF(borders.X, borders.Y));
                        int y = borders.Y + (int)titleSize.Height + 10;
                        int h = 170;
                        // Five column x positions come from a fifth of the inner width. With width
                        // 834 the fifth is 166, giving columns at 20, 196, 362, 528 and 694.
                        int[] cols = new int[] { borders.X, borders.X + (borders.Width / 5) + 10, borders.X + (borders.Width / 5) * 2 + 10, borders.X + (borders.Width / 5) * 3 + 10, borders.X + (borders.Width / 5) * 4 + 10 };
                        // A further curve block is started only if h = 170 more pixels still fit
                        // above y = 1200, which is the bottom border less 20. repCurves and
                        // repCurveIds are read at the same index.
                        while (currentRepCurve < repCurves.Count && (y + h) < ((borders.Y + borders.Height) - 20)) {
                            DataCurve selectedCurve = repCurves[currentRepCurve];
                            Font curveFont = new Font("Arial", 12, System.Drawing.FontStyle.Bold);
                            Font curveValFont = new Font("Arial", 11, System.Drawing.FontStyle.Regular);
                            // The id is zero-padded to six digits, for example 42 prints as
                            // #000042.
                            int counterHeight = (int)g.MeasureString(String.Format("#{0:D6}", repCurveIds[currentRepCurve]), curveFont).Height;
                            g.DrawString(String.Format("#{0:D6}", repCurveIds[currentRepCurve]), curveFont, Brushes.Black, new PointF(cols[0], y));
                            // Curve date is stored as year offset from 2000, month, day and time as
                            // hour, minute. An invalid combination throws here.
                            g.DrawString(new DateTime(selectedCurve.Date[0] + 2000, selectedCurve.Date[1], selectedCurve.Date[2], selectedCurve.Time[0], selectedCurve.Time[1], 0).ToString("g"), curveFont, Brushes.Black, new PointF(cols[1], y));
                            // The thumbnail is 90 pixels high. Its width is (854 − 694) + (694 −
                            // 528) / 2 = 243, and it is drawn at x = 694 − 83 − 5 = 606.
                            Bitmap curveImage = GetCurveImage(selectedCurve, ((borders.X + borders.Width) - cols[4]) + (cols[4] - cols[3]) / 2, 90, Convert.ToInt32(g.DpiX));
                            g.DrawImage(curveImage, new Point(cols[4] - (cols[4] - cols[3]) / 2 - 5, y));
                            curveImage.Dispose();
                            y += counterHeight + 5;
                            SizeF runningTimeTextSize = g.MeasureString(lbltotalRunningTime.Text, curveValFont, cols[1]-cols[0]);
                            g.DrawString(lbltotalRunningTime.Text, curveValFont, Brushes.Black, new RectangleF(new PointF(cols[0], y), runningTimeTextSize));
                            // OperatingHours is treated as seconds for TimeSpan.FromSeconds and
                            // formatted by PrintTime.
                            g.DrawString(PrintTime(TimeSpan.FromSeconds(selectedCurve.OperatingHours)), curveValFont, Brushes.Black, new PointF(cols[1], y));
                            SizeF desPressTextSize = g.MeasureString(lblPerssure.Text, curveValFont, cols[3]-cols[2]+30);
                            g.DrawString(lblPerssure.Text, curveValFont, Brushes.Black, new RectangleF(new PointF(cols[2]-30, y), desPressTextSize));
                            g.DrawString(selectedCurve.DesiredPressure.ToString(), curveValFont, Brushes.Black, new PointF(cols[3], y));
                            y += (int)(runningTimeTextSize.Height > desPressTextSize.Height ? runningTimeTextSize.Height : desPressTextSize.Height) + 5;
                            SizeF battVoltTitleSize = g.MeasureString(lblBatteryVolt.Text, curveValFont, cols[1] - cols[0]);
                            g.DrawString(lblBatteryVolt.Text, curveValFont, Brushes.Black, new RectangleF(new PointF(cols[0], y), battVoltTitleSize));
                            // Battery voltage is stored in tenths, for example 126 prints as 12.6
                            // using the current culture's decimal separator.
                            g.DrawString(((double)selectedCurve.BatteryVoltage / 10).ToString(), curveValFont, Brushes.Black, new PointF(cols[1], y));
                            SizeF maxPressTitleSize = g.MeasureString(lblMaxPerssure.Text, curveValFont, cols[3] - cols[2] + 30);
                            g.DrawString(lblMaxPerssure.Text, curveValFont, Brushes.Black, new RectangleF(new PointF(cols[2] - 30, y), maxPressTitleSize));
                            g.DrawString(selectedCurve.MaxPressure.ToString(), curveValFont, Brushes.Black, new PointF(cols[3], y));
                            y += (int)(battVoltTitleSize.Height > maxPressTitleSize.Height ? battVoltTitleSize.Height : maxPressTitleSize.Height) + 5;
                            string statusFlag = "";
                            // The top three bits of the 16-bit warning word pick the category and
                            // the low 13 bits (mask 8191) carry the flags. Example: 0x4003 >> 13 =
                            // 2 with low bits 3, so "Service" is shown; category 1 is "Pressure".
                            // A category with no flag bits set prints nothing.
                            switch (selectedCurve.Warnings >> 13) {
                                case 1: statusFlag = ((selectedCurve.Warnings & 8191) != 0) ? "Pressure" : ""; break;
                                case 2: statusFlag = ((selectedCurve.Warnings & 8191) != 0) ? "Service" : ""; break;
                                case 4: statusFlag = ((selectedCurve.Warnings & 8191) != 0) ? "Akku" : ""; break;
                            }
                            SizeF warningsTextSize = g.MeasureString(statusFlag, curveFont, (cols[2] - cols[0]) - 40);
                            g.DrawString(statusFlag, curveFont, Brushes.Orange, new RectangleF(new PointF(cols[0], y), warningsTextSize));
                            statusFlag = "";
                            // Errors use the same split as warnings. Category 1 passes the low 13
                            // bits as AkkuErrors, 2 as HardwareErrors and 4 as SystemErrors, with
                            // the other two set to no_error. Any other category prints nothing.
                            switch (selectedCurve.Errors >> 13) {
                                case 1: statusFlag = GetErrors(SystemErrors.no_error, (AkkuErrors)(selectedCurve.Errors & 8191), HardwareErrors.no_error); break;
                                case 2: statusFlag = GetErrors(SystemErrors.no_error, AkkuErrors.no_error, (HardwareErrors)(selectedCurve.Errors & 8191)); break;
                                case 4: statusFlag = GetErrors((SystemErrors)(selectedCurve.Errors & 8191), AkkuErrors.no_error, HardwareErrors.no_error); break;
                            }
                            SizeF errorsTextSize = g.MeasureString(statusFlag, curveFont, cols[4] - ((cols[4] - cols[3]) / 2) - 5 - (cols[2] - 30));
                            g.DrawString(statusFlag, curveFont, Brushes.Red, new RectangleF(new PointF(cols[2] - 30, y), errorsTextSize));
                            currentRepCurve++;
                            y += (int)(warningsTextSize.Height > errorsTextSize.Height ? warningsTextSize.Height : errorsTextSize.Height) + 5;
                            // A separator line is drawn only when another curve follows and its
                            // block still fits on this page.
                            if (currentRepCurve < repCurves.Count && y + h + 10 < ((borders.Y + borders.Height) - 20)) {
                                g.DrawLine(Pens.Black, new PointF(borders.X, y), new PointF(borders.X + borders.Width, y));
                                y += 10;
                            }
                            curveFont.Dispose();
                            curveValFont.Dispose();
                        }
                        // The footer draws a rule above the bottom border and puts the page number
                        // at the right edge.
                        Font pageFont = new Font("Arial", 9, System.Drawing.FontStyle.Bold);
                        SizeF pageSize = g.MeasureString(pageIndex.ToString(), pageFont);
                        g.DrawLine(Pens.Black, new PointF(borders.X, borders.Y + borders.Height - pageSize.Height), new PointF(borders.X + borders.Width, borders.Y + borders.Height - pageSize.Height));
                        g.DrawString((pageIndex + 1).ToString(), pageFont, Brushes.Black, new PointF(borders.X + borders.Width - pageSize.Width, borders.Y + borders.Height - pageSize.Height));
                        // A single-page report is saved under the chosen name. For several pages,
                        // the page number goes before the extension, so report.png becomes
                        // report1.png, report2.png and so on. Path.ChangeExtension with null
                        // strips the extension first.
                        myImage.Save(Path.ChangeExtension(sfd.FileName, null) + ((currentRepCurve<repCurves.Count || pageIndex>0)?(pageIndex+1).ToString():"") + Path.GetExtension(sfd.FileName), System.Drawing.Imaging.ImageFormat.Png);
                        g.Dispose();
                        myImage.Dispose();
                        titleFont.Dispose();
                        pageFont.Dispose();
                        // When curves remain, another page follows; otherwise the page and curve
                        // counters go back to 0 for the next export.
                        if (currentRepCurve < repCurves.Count) {
                            next = true;
                            pageIndex++;
                        } else {
                            next = false;
                            pageIndex = 0;
                            currentRepCurve = 0;
                        }
                    }
                    // repCurveIds is the same list object as the dialog's selectedCurves, so
                    // clearing it empties that list too.
                    repCurves.Clear();
                    repCurveIds.Clear();
                }
            }
            printDialog = null;
            timerPolling.Enabled = deviceOnline;
        }

        /// <summary>
        /// Saves one PNG page built from the curve currently shown on the form. It uses the
        /// on-screen text fields and zedGraphControl1's pane rather than device data.
        /// </summary>
        private void printSingleToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PNG Images (*.png)|*.png";
            if (sfd.ShowDialog() == DialogResult.OK) {
                Bitmap myImage = new Bitmap(874, 1240);
                Rectangle borders = new Rectangle(new Point(20, 20), new Size(myImage.Width - 40, myImage.Height - 40));
                Graphics g = Graphics.FromImage(myImage);
                g.Clear(Color.White);
                Font titleFont = new Font("Arial", 14,System.Drawing.FontStyle.Bold);
                // The bold title font is only used for measuring, and that height places the rule
                // under the title.
                SizeF titleSize = g.MeasureString(ProtocolName, titleFont);
                using (Font protocolFont = new Font("Arial", 14))
                    g.DrawString(ProtocolName, protocolFont, Brushes.Black, new PointF(borders.X, borders.Y));
                g.DrawLine(Pens.Black, borders.X, borders.Y + titleSize.Height, borders.X + borders.Width, borders.Y + titleSize.Height);
                int y = borders.Y + (int)titleSize.Height + 20;
                // The right-hand column starts at 20 + 834 / 2 + 10 = 447.
                int center = borders.X + (borders.Width / 2) + 10;
                Font curveFont = new Font("Arial", 12, System.Drawing.FontStyle.Bold);
                int heightText = (int)g.MeasureString("Date:", curveFont).Height;
                g.DrawString(lblDate2.Text + " " + txtCurveDate.Text, curveFont, Brushes.Black, new PointF(center, y));
                g.DrawString(lblSerialNumber2.Text +" "+ txtSerial.Text, curveFont, Brushes.Black, new PointF(borders.X, y));
                y += heightText + 20;
                // The chart is taken from the on-screen pane at 804 pixels wide and a third of the
                // inner height, 400 pixels. y then advances by the image's actual height.
                Bitmap image = zedGraphControl1.GraphPane.GetImage(borders.Width - 30, borders.Height / 3, g.DpiX);
                g.DrawImage(image, borders.X + 1, y);
                y += image.Height + 20;
                image.Dispose();
                g.DrawString(ProtocolStatusInformation, curveFont, Brushes.Black, new PointF(borders.X, y));
                Font curveValFont = new Font("Arial", 12);
                y += heightText + 20;
                g.DrawString(lblCounter.Text +" "+ Convert.ToString(lstPressungen.SelectedItem), curveValFont, Brushes.Black, new PointF(borders.X, y));
                y += heightText + 20;
                g.DrawString(lblPerssure.Text+" "+txtCurvePressure.Text, curveValFont, Brushes.Black, new PointF(center, y));
                g.DrawString(lbltotalRunningTime.Text + " " + txtCurveRunningTime.Text, curveValFont, Brushes.Black, new PointF(borders.X, y));
                y += heightText + 20;
                g.DrawString(lblMaxPerssure.Text + " " + txtCurveMaxPressure.Text, curveValFont, Brushes.Black, new PointF(center, y));
                g.DrawString(lblBatteryVoltage2.Text + " " + txtCurveBatVoltage.Text, curveValFont, Brushes.Black, new PointF(borders.X, y));
                y += heightText + 20;
                g.DrawString("", curveValFont, Brushes.Black, new PointF(center, y));
                g.DrawString(lblChipTemperature2.Text + " " + txtCurveChipTemp.Text, curveValFont, Brushes.Black, new PointF(borders.X, y));
                y += heightText + 20;
                g.DrawString(txtCurveError.Text, curveValFont, Brushes.Black, new PointF(center, y));
                g.DrawString(lblError2.Text + " ", curveValFont, Brushes.Black, new PointF(borders.X, y));
                y += heightText + 20;
                g.DrawString(txtCurveWarning.Text, curveValFont, Brushes.Black, new PointF(center, y));
                g.DrawString(lblWarning2.Text + " ", curveValFont, Brushes.Black, new PointF(borders.X, y));
                y += heightText + 20;
                // The comment text wraps inside a box 407 pixels wide (447 − 20 − 20) and eight
                // text lines high; text beyond that box is not drawn.
                g.DrawString(txtComment.Text, curveValFont, Brushes.Black, new RectangleF(new PointF(center, y), new SizeF(center - borders.X - 20, 8 * heightText)));
                g.DrawString(lblComment.Text + " ", curveValFont, Brushes.Black, new PointF(borders.X, y));
                // The page is written to the chosen path as given, with no page number added.
                myImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                g.Dispose();
                myImage.Dispose();
                titleFont.Dispose();
                curveFont.Dispose();
                curveValFont.Dispose();
            }
        }

        /// <summary>
        /// A right click lets the user pick a new logo image. A PNG copy of it replaces logo.png in
        /// the common application data folder.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e) {
            if(e.Button == MouseButtons.Right) {
                OpenFileDialog openFile = new OpenFileDialog();
                if (openFile.ShowDialog() == DialogResult.OK) {
                    // A copy, so the chosen file is not kept open; the old logo is released.
                    Image old = pictureBox1.Image;
                    using (Image chosen = Image.FromFile(openFile.FileName))
                        pictureBox1.Image = new Bitmap(chosen);
                    if (old != null)
                        old.Dispose();
                    // Any earlier logo.png is deleted before the new image is saved under the same
                    // name.
                    if (File.Exists(Path.Combine(Application.CommonAppDataPath, "logo.png"))) {
                        File.Delete(Path.Combine(Application.CommonAppDataPath, "logo.png"));
                    }
                    pictureBox1.Image.Save(Path.Combine(Application.CommonAppDataPath, "logo.png"), System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }

        private void button3_Click(object sender, EventArgs e) {
            try {
                // Sends the desired pressure straight to the device, skipping the write queue; a
                // failure means the device is gone, which the user is told.
                comm.SendFrame(CommandSet.DesiredPressure, true, Convert.ToUInt16(numDesiredPressure.Value));
            } catch {
                MessageBox.Show(this, hintLostDevice);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {

        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {

        }

        /// <summary>
        /// A left click opens manual1.pdf from the program's folder. If the file is missing,
        /// nothing happens.
        /// </summary>
        private void linkLabel1_MouseDown(object sender, MouseEventArgs e) {
            if(e.Button == MouseButtons.Left) {
                Process myProcess = new Process();
                if(File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),"manual1.pdf"))) {
                    myProcess.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "manual1.pdf");
                } else {
                    return;
                }
                // Shell execute hands the PDF to whichever program the system has registered for
                // that file type.
                myProcess.StartInfo.UseShellExecute = true;
                try {
                    myProcess.Start();
                } catch (System.ComponentModel.Win32Exception) {
                    // Mono on Linux does not pass a document on to the desktop's opener; xdg-open does.
                    Process.Start("xdg-open", "\"" + myProcess.StartInfo.FileName + "\"");
                }
            }
        }

        /// <summary>
        /// Works the same way as the first manual link, but for manual2.pdf.
        /// </summary>
        private void linkLabel2_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                Process myProcess = new Process();
                if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "manual2.pdf"))) {
                    myProcess.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "manual2.pdf");
                } else {
                    return;
                }
                myProcess.StartInfo.UseShellExecute = true;
                try {
                    myProcess.Start();
                } catch (System.ComponentModel.Win32Exception) {
                    // Mono on Linux does not pass a document on to the desktop's opener; xdg-open does.
                    Process.Start("xdg-open", "\"" + myProcess.StartInfo.FileName + "\"");
                }
            }
        }
    }
}
