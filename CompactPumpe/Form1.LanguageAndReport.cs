/*
 * Handles part of the main window: switching the display language, sending device requests from
 * buttons and a polling timer, printing a report of operating curves, and saving the diary text.
 * Requests go out through comm.SendFrame, either directly or by adding commands to RequestQueue or
 * WriteQueue and then starting that queue. Switching language reads lang.xml, rewrites control and
 * menu texts by name, fills message fields used elsewhere, saves the choice and sets the thread
 * culture. The report first queues curve reads and waits, pumping messages, until
 * repCurvesFinished is set. It then lays out repCurves page by page, with currentRepCurve and
 * pages holding the position between page calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.IO;
using System.Drawing.Printing;
using ZedGraph;
using CompactPumpe.Properties;

namespace CompactPumpe
{
    public partial class Form1 : Form
	{
		/// <summary>
		/// Takes its date as an object, which is cast to DateTime below. After a 100 ms pause it
		/// sends a header-information request with the date packed as three bytes.
		/// </summary>
		private void GetMonth(object o)
        {
            Thread.Sleep(100);
            DateTime chosenDate = (DateTime)o;
			// Year is sent as an offset from 2000. For example, 2024-03-15 gives the bytes 24, 3,
			// 15. Convert.ToByte throws OverflowException for a year before 2000 or after 2255.
			this.comm.SendFrame(CommandSet.OperatingCurveHeaderInformations, true, new byte[] { Convert.ToByte(chosenDate.Year - 2000), Convert.ToByte(chosenDate.Month), Convert.ToByte(chosenDate.Day) });
        }

        private void lstPressungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on a selected item that is not numeric. That exception
                // ends in the message box below, and no request is sent.
                int curveId = Convert.ToInt32(lstPressungen.SelectedItem);
                // The request payload is 6 bytes: the curve id as 4 little-endian bytes,
                // followed by the 2-byte part number 0. Example: id 460 gives CC 01 00 00 00 00.
                byte[] daten = new byte[6];
                byte[] idBytes = BitConverter.GetBytes(curveId);
                byte[] partBytes = BitConverter.GetBytes(0);
                Array.Copy(idBytes, 0, daten, 0, 4);
                Array.Copy(partBytes, 0, daten, 4, 2);
                comm.SendFrame(CommandSet.OperatingCurve, false, daten);
            }
            catch (Exception)
            {
                MessageBox.Show("Fehler");
            }
        }

        private void lblPrintSingle_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the guarantee date as three separate writes in the order day, month, year. Day and
        /// month are single bytes, and the year is a 16-bit value.
        /// </summary>
        private void btnSetGuarantee_Click(object sender, EventArgs e)
        {
            comm.SendFrame(CommandSet.ServiceStartDay, true, (byte)datGuarantee.Value.Day);
            // Between writes there is a 100 ms wait. It pumps Windows messages instead of
            // sleeping, so the form stays responsive while the frames go out one after another.
            DateTime dataSendTimeOut = DateTime.Now.AddMilliseconds(100);
            while (DateTime.Now < dataSendTimeOut) { Application.DoEvents(); }

            comm.SendFrame(CommandSet.ServiceStartMonth, true, (byte)datGuarantee.Value.Month);
            dataSendTimeOut = DateTime.Now.AddMilliseconds(100);
            while (DateTime.Now < dataSendTimeOut) { Application.DoEvents(); }

            comm.SendFrame(CommandSet.ServiceStartYear, true, (short)datGuarantee.Value.Year);
        }

        /// <summary>
        /// Builds the periodic request set on each timer tick and then starts the request queue.
        /// BatteryVoltage is queued on every tick.
        /// </summary>
        private void timerPolling_Tick(object sender, EventArgs e)
        {
            pollingInterval++;
            pollingInterval2++;

            // The error, voltage and temperature block is added only when both conditions hold:
            // the counter is above 10 and the queue is empty. If the queue is busy, the counter
            // keeps rising and the block is added on the first tick that finds the queue empty.
            if (pollingInterval2 > 10 && RequestQueue.Count == 0)
            {
                pollingInterval2 = 0;
                RequestQueue.Add(CommandSet.SystemError);
                RequestQueue.Add(CommandSet.HardwareError);
                RequestQueue.Add(CommandSet.AkkuError);
                RequestQueue.Add(CommandSet.BatteryVoltage);
                RequestQueue.Add(CommandSet.BoardTemperature);
            }
            
            RequestQueue.Add(CommandSet.BatteryVoltage);

            // Time, operating hours and the operating counter are requested once pollingInterval
            // passes 75, and this does not depend on the queue state. Starting from 0, that is on
            // the 76th tick.
            if (pollingInterval > 75)
            {
                pollingInterval = 0;
                RequestQueue.Add(CommandSet.Time);
                RequestQueue.Add(CommandSet.OperatingHours);
                RequestQueue.Add(CommandSet.OperatingCounter);
            }
            StartRequestQueue();
        }

        private void btnServiceCounter_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws on text that is not numeric. After the write, the bolded
            // calendar dates and the curve id list are cleared, so stale curve entries are no
            // longer shown.
            comm.SendFrame(CommandSet.OperatingCounter, true, Convert.ToInt32(txtOperatingCounter3.Text));
            monthCalendar1.BoldedDates = null;
            lstPressungen.Items.Clear();
        }

        private void lblComment_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each language menu handler follows the same order: apply the texts from lang.xml, save
        /// the code in the user settings, then set the culture of the calling thread. That culture
        /// affects later number and date formatting, such as the "g" date format in the report.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectLanguage("en");

            Settings.Default.Language = "en";
            Settings.Default.Save();

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
        }

        /// <summary>
        /// Looks up the child of lang.xml's root element whose code attribute equals lang. Texts
        /// are then applied to controls, to menu items and to named string fields. If no child
        /// matches, only a message box is shown and nothing changes.
        /// </summary>
        void SelectLanguage(string lang)
        {
            XmlDocument documentLanguage = new XmlDocument();
            // With XmlResolver set to null, external resources such as DTDs referenced by the file
            // are not resolved while it loads.
            documentLanguage.XmlResolver = null;
            documentLanguage.Load(Path.Combine(Application.StartupPath, "lang.xml"));

            XmlNode languageNode = null;
            // The loop does not stop at the first match, so if several children have the same
            // code, the last one is used. A child node without a code attribute makes the .Value
            // access throw.
            foreach (XmlNode lanNode in documentLanguage.DocumentElement.ChildNodes)
            {
                if (lanNode.Attributes["code"].Value == lang)
                {
                    languageNode = lanNode;
                }
            }

            if (languageNode != null)
            {
                foreach (Control control in this.Controls)
                {
                    foreach (XmlNode node in languageNode.ChildNodes)
                    {
                        if (node.Attributes["name"].Value == control.Name)
                        {
                            // An entry whose name matches a control's Name replaces that control's
                            // Text, after removing every "Talrinix" in the text.
                            control.Text = node.InnerText.Replace("Talrinix", "");
                        }
                    }

                    // Recursion skips the child controls of zedGraphControl1, so any entries named
                    // after its inner controls are not applied.
                    if ((control.Name != "zedGraphControl1") && (control.Controls.Count > 0))
                    {
                        LocalizeChilds(control, languageNode);
                    }
                }

                // Menu items are matched by Name in the same way as controls. LocalizeMenueChilds
                // then walks their drop-down items recursively.
                foreach (ToolStripMenuItem control in menuStrip1.Items)
                {
                    //check if name equals
                    foreach (XmlNode node in languageNode.ChildNodes)
                    {
                        if (node.Attributes["name"].Value == control.Name)
                        {
                            control.Text = node.InnerText.Replace("Talrinix", "");
                        }
                    }

                    //localize childres
                    if (control.DropDownItems.Count > 0)
                    {
                        LocalizeMenueChilds(control, languageNode);
                    }
                }

                // Third pass over the entries: names that are not controls fill window text or
                // string fields that are used later for messages and the report. Names that are
                // not listed in the switch are ignored here.
                foreach (XmlNode node in languageNode.ChildNodes)
                {
                    string name = node.Attributes["name"].Value;

                    switch (name)
                    {
                        case "ApplicationName":
                            this.Text = node.InnerText.Replace("Talrinix", "") + " ASM_V1_" + Application.ProductVersion.Split('.')[1];
                            break;
                        case "ProtocolName":
                            ProtocolName = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "ProtocolStatusInformation":
                            ProtocolStatusInformation = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "selectLLanguageToolStripMenuItem":
                            // Unlike the other entries, this text is used without removing
                            // "Talrinix".
                            pnlLanguage.Text = node.InnerText;
                            break;
                        case "warningNoProgrammingDeviceFound":
                            warningNoProgrammingDeviceFound = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "warningNoProgrammingDeviceFoundDesc":
                            warningNoProgrammingDeviceFoundDesc = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintStartingFirmwareUpdate":
                            hintStartingFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintSuccessFirmwareUpdate":
                            hintSuccessFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintErrorFirmwareUpdate":
                            hintErrorFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintProgrammingFirmwareUpdate":
                            hintProgrammingFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintErasingFirmwareUpdate":
                            hintErasingFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "warningWrongSerial":
                            warningWrongSerial = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintFoundDevice":
                            hintFoundDevice = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintLostDevice":
                            hintLostDevice = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintWriteSuccess":
                            hintWriteSuccess = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintReadSuccess":
                            hintReadSuccess = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "SystemErrControl_time_overrun":
                            SystemErrControl_time_overrun = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "SystemErrPressure_error":
                            SystemErrPressure_error = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "AkkuErrAkku_siganl_error":
                            AkkuErrAkku_siganl_error = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "AkkuErrVoltage_underrun":
                            AkkuErrVoltage_underrun = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrADC_Error":
                            HardwareErrADC_Error = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrConnection_loss":
                            HardwareErrConnection_loss = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrCurrent_overrun":
                            HardwareErrCurrent_overrun = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrMain_supply_transistor":
                            HardwareErrMain_supply_transistor = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrOverheat":
                            HardwareErrOverheat = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrPower_stage_error":
                            HardwareErrPower_stage_error = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrPressure_sensor_error":
                            HardwareErrPressure_sensor_error = node.InnerText.Replace("Talrinix", "");
                            break;
                    }
                }
            }
            else
            {
                MessageBox.Show("Lang not Found");
            }
        }

        /// <summary>
        /// Walks host.Controls depth first. It sets the text of every control whose Name matches a
        /// language entry and then descends into that control's children.
        /// </summary>
        private void LocalizeChilds(Control host, XmlNode langnode)
        {            
            foreach (Control control in host.Controls)
            {
                //check if name equals
                foreach (XmlNode node in langnode.ChildNodes)
                {
                    if (node.Attributes["name"].Value == control.Name)
                    {
                        control.Text = node.InnerText.Replace("Talrinix", "");
                    }
                }

                //localize childres
                if ((control.Name != host.Name) && (control.Controls.Count > 0))
                {
                    LocalizeChilds(control, langnode);
                }
            }
        }

        /// <summary>
        /// Does the same depth-first walk as LocalizeChilds, but over menu drop-down items.
        /// Separators and other ToolStripItem types get their text set if their name matches.
        /// </summary>
        private void LocalizeMenueChilds(ToolStripMenuItem host, XmlNode langnode)
        {
            foreach (ToolStripItem control in host.DropDownItems)
            {
                //check if name equals
                foreach (XmlNode node in langnode.ChildNodes)
                {
                    if (node.Attributes["name"].Value == control.Name)
                    {
                        control.Text = node.InnerText.Replace("Talrinix", "");
                    }
                }

                //localize childres
                if ((typeof(ToolStripMenuItem) == control.GetType()) && (((ToolStripMenuItem)control).DropDownItems.Count > 0))
                {
                    LocalizeMenueChilds((ToolStripMenuItem)control, langnode);
                }
            }
        }

        private void francaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectLanguage("fr");

            Settings.Default.Language = "fr";
            Settings.Default.Save();

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        }

        private void italianoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectLanguage("it");

            Settings.Default.Language = "it";
            Settings.Default.Save();

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
        }

        private void deutschToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectLanguage("de");

            Settings.Default.Language = "de";
            Settings.Default.Save();

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        }

        private void svenskaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The language code "se" selects the entry in lang.xml, while the culture is set to
            // sv-SE.
            SelectLanguage("se");

            Settings.Default.Language = "se";
            Settings.Default.Save();

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("sv-SE");
        }

        private void españolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectLanguage("es");

            Settings.Default.Language = "es";
            Settings.Default.Save();

            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
        }

        /// <summary>
        /// Builds a synthetic curve with id 460 from the pressure limit inputs and passes it to
        /// ShowCurve, without talking to the device.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataCurve dataCurve = new DataCurve();
            dataCurve.StartCount = 460;

            bool wert = false;

            dataCurve.Data = new byte[233];
            int i;
            dataCurve.Date = new byte[3] { (byte)(DateTime.Today.Year - 2000), (byte)(DateTime.Today.Month), (byte)(DateTime.Today.Day) };
            dataCurve.Time = new byte[2] { (byte)DateTime.Now.Hour, (byte)DateTime.Now.Minute };

            // Only the first 203 of the 233 data bytes are filled, and the last 30 stay 0. Values
            // alternate between a low and a high level, starting with low at index 0. For example,
            // with a high limit of 200 the high value is (100 - 5) / 2 = 47, and with a low limit
            // of 100 the low value is (50 + 5) / 2 = 27.
            for (i = 0; i < dataCurve.Data.Length - 30; i++)
            {
                if (i == 80)
                {
                    dataCurve.Data[i] = (byte)(((Convert.ToInt16(numPressureLimitH.Value / 2) + 20)) / 2);
                }

                if (wert == true)
                {
                    dataCurve.Data[i] = (byte)(((Convert.ToInt16(numPressureLimitH.Value / 2) - 5)) / 2);
                }
                else if (wert == false)
                {
                    dataCurve.Data[i] = (byte)(((Convert.ToInt16(numPressureLimitL.Value / 2) + 5)) / 2);
                }

                wert = !wert;
            }
            // The cast to UInt16 throws if the desired pressure input holds a negative value or a
            // value above 65535.
            dataCurve.DesiredPressure = (UInt16)numDesiredPressure.Value;

            ShowCurve(dataCurve);
        }

        private void txtIndicator_Click(object sender, EventArgs e)
        {
        }

        private void lblReport_Click(object sender, EventArgs e)
        {
            // Polling is paused so its requests do not mix with the curve requests sent for the
            // report. It is turned back on at the end on both the OK path and the cancel path, while
            // the device is still there.
            timerPolling.Enabled = false;

            // Form2 collects the curve ids to include. Cancelling that dialog skips the whole
            // report but still runs the cleanup at the end.
            printDialog = new Form2();
            printDialog.Owner = this;
            printDialog.init();

            if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The ids are sorted ascending, so the curve requests and the report rows follow
                // id order. repCurveIds refers to the same list instance, not a copy.
                printDialog.selectedCurves.Sort();

                dia = new PrintDialog();

                repCurveIds = printDialog.selectedCurves;
                foreach (int curveId in printDialog.selectedCurves)
                {
                    // This uses the same 6-byte layout as a single-curve request: a 4-byte curve
                    // id followed by the 2-byte part number 0.
                    byte[] daten = new byte[6];
                    byte[] idBytes = BitConverter.GetBytes(curveId);
                    byte[] partBytes = BitConverter.GetBytes(0);
                    Array.Copy(idBytes, 0, daten, 0, 4);
                    Array.Copy(partBytes, 0, daten, 4, 2);

                    // Each curve is queued as a read (write = false). The replies are expected to
                    // fill repCurves in the order of repCurveIds.
                    WriteQueue.Add(new WriteValue(CommandSet.OperatingCurve, daten, false));
                }
                currentRecvRepCurve = 0;

                StartWriteQueue();

                // The selected count plus one is stored in initialQueueCount.
                initialQueueCount = printDialog.selectedCurves.Count + 1;

                // Spins until repCurvesFinished becomes true, pumping messages so that the write
                // queue and the incoming replies keep being processed. If the flag is never set,
                // this loop does not end. The flag is cleared afterwards so that the next report
                // waits again.
                while (!repCurvesFinished)
                {
                    Application.DoEvents();
                    Application.DoEvents();
                    Application.DoEvents();
                    Application.DoEvents();
                }
                repCurvesFinished = false;
                progressBar.Value = 0;

                PrintDocument p = new PrintDocument();

                // The PrintDialog created above is never shown, so the document uses that dialog's
                // default printer settings.
                p.PrinterSettings = dia.PrinterSettings;
                p.PrintPage += new PrintPageEventHandler(printRep_PrintPage);

                // The page handler keeps its position in pages and currentRepCurve.
                pagenumber = 0;

                pdia = new PrintPreviewDialog();
                pdia.Document = p;

                ToolStrip toolStrip = new ToolStrip();
                toolStrip.Name = "wrongToolStrip";
                // This searches the preview dialog's built-in toolstrip by control name. If it is
                // not found, the later changes apply to a new strip, added to the dialog below.
                foreach (Control c in pdia.Controls)
                {
                    if (c.Name.Equals("toolStrip1"))
                    {
                        toolStrip = c as ToolStrip;
                        break;
                    }
                }

                ToolStripButton toolStripButton = new ToolStripButton();

                foreach (ToolStripItem toitem in toolStrip.Items)
                {
                    if (toitem.Name.Equals("printToolStripButton"))
                    {
                        toolStripButton = toitem as ToolStripButton;
                    }
                }

                // The built-in print button is replaced by a new button with the same image, so
                // that clicking it runs Print_Click instead of printing directly. If no button
                // with that name is found, a fresh, unused ToolStripButton is removed instead,
                // which has no effect.
                toolStrip.Items.Remove(toolStripButton);

                ToolStripButton newButtonPrint = new ToolStripButton();
                newButtonPrint.ImageIndex = toolStripButton.ImageIndex;
                newButtonPrint.Visible = true;
                toolStrip.Items.Insert(0, newButtonPrint);
                // A preview without that toolbar (Mono's) shows the new strip and button instead.
                if (toolStrip.Parent == null) { newButtonPrint.Text = "Print"; pdia.Controls.Add(toolStrip); }

                newButtonPrint.Click += new EventHandler(Print_Click);

                pdia.ShowDialog(this);
                // The preview dialog is modal, so the collected curves and ids are cleared only
                // after it closes. Clearing repCurveIds also empties printDialog.selectedCurves,
                // since both names refer to the same list.
                repCurves.Clear();
                repCurveIds.Clear();
            }
            printDialog = null;
            // Polling resumes only if deviceOnline is true.
            timerPolling.Enabled = deviceOnline;
        }

        /// <summary>
        /// Draws one report page and is called once per page by the print system. Each page has a
        /// title band, the comment text, as many curve blocks as fit, and a page number in the
        /// footer. State carries over between calls in currentRepCurve and pages.
        /// </summary>
        private void printRep_PrintPage(Object sender, PrintPageEventArgs e)
        {
            Graphics formGraphics = e.Graphics;
            Font titleFont = new Font("Arial", 14, FontStyle.Bold);
            Font subTitleFont = new Font("Arial", 12, FontStyle.Bold);
            Font subInfoFont = new Font("Arial", 11, FontStyle.Regular);

            SizeF titleSize = formGraphics.MeasureString(ProtocolName, titleFont);
            formGraphics.FillRectangle(Brushes.LightGray, e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width, titleSize.Height);
            formGraphics.DrawString(ProtocolName, titleFont, Brushes.Black, new PointF(e.MarginBounds.X, e.MarginBounds.Y));

            int textPosY = e.MarginBounds.Y + (int)titleSize.Height + 10;
            // The comment is wrapped to the margin width minus 20. Its measured height moves the
            // start of the curve rows down.
            SizeF kommentarSize = formGraphics.MeasureString(txtComment.Text, subTitleFont, e.MarginBounds.Width - 20);
            formGraphics.DrawString(txtComment.Text, subTitleFont, Brushes.Black, new RectangleF(new PointF(e.MarginBounds.X, textPosY), kommentarSize));
            textPosY += (int)kommentarSize.Height + 10;

            formGraphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.X, textPosY - 5), new PointF(e.MarginBounds.X + e.MarginBounds.Width, textPosY - 5));

            // Each curve block needs up to 170 units of space. The five column starts divide the
            // margin width into fifths, each shifted 10 right, except the first. For example, with
            // X 100 and width 650 the columns start at 100, 240, 370, 500 and 630.
            int rowHeight = 170;
            int[] rowPosX = new int[] { e.MarginBounds.X, e.MarginBounds.X + e.MarginBounds.Width / 5 + 10, e.MarginBounds.X + e.MarginBounds.Width / 5 * 2 + 10, e.MarginBounds.X + e.MarginBounds.Width / 5 * 3 + 10, e.MarginBounds.X + e.MarginBounds.Width / 5 * 4 + 10 };
            // A new block starts only while curves remain and 170 units still fit above the bottom
            // margin minus 20. A block that does not fit moves to the next page.
            while (currentRepCurve < repCurves.Count && textPosY + rowHeight < e.MarginBounds.Y + e.MarginBounds.Height - 20)
            {
                DataCurve dataCurve = repCurves[currentRepCurve];

                // The id is shown with six digits, so id 460 prints as #000460.
                int headingHeight = (int)formGraphics.MeasureString(String.Format("#{0:D6}", repCurveIds[currentRepCurve]), subTitleFont).Height;
                formGraphics.DrawString(String.Format("#{0:D6}", repCurveIds[currentRepCurve]), subTitleFont, Brushes.Black, new PointF(rowPosX[0], textPosY));
                // The date is rebuilt from the curve's stored bytes with the year offset by 2000,
                // plus hour and minute. An invalid stored date, such as month 0, makes the
                // DateTime constructor throw.
                formGraphics.DrawString(new DateTime(dataCurve.Date[0] + 2000, dataCurve.Date[1], dataCurve.Date[2], dataCurve.Time[0], dataCurve.Time[1], 0).ToString("g"), subTitleFont, Brushes.Black, new PointF(rowPosX[1], textPosY));
                // The curve image is 90 high and fills the space from the middle of the fourth
                // column to the right margin. In the 650-wide example it is 185 wide and drawn at
                // x 560.
                Bitmap curveImage = GetCurveImage(dataCurve, e.MarginBounds.X + e.MarginBounds.Width - rowPosX[4] + (rowPosX[4] - rowPosX[3]) / 2, 90, Convert.ToInt32(formGraphics.DpiX));
                formGraphics.DrawImage(curveImage, new Point(rowPosX[4] - ((rowPosX[4] - rowPosX[3]) / 2) - 5, textPosY));
                curveImage.Dispose();
                textPosY += headingHeight + 5;

                SizeF timeLabelSize = formGraphics.MeasureString(lbltotalRunningTime.Text, subInfoFont, (rowPosX[1] - rowPosX[0]));
                formGraphics.DrawString(lbltotalRunningTime.Text, subInfoFont, Brushes.Black, new RectangleF(new PointF(rowPosX[0], textPosY), timeLabelSize));
                formGraphics.DrawString(PrintTime(TimeSpan.FromSeconds(dataCurve.OperatingHours)), subInfoFont, Brushes.Black, new PointF(rowPosX[1], textPosY));

                SizeF pressureLabelSize = formGraphics.MeasureString(lblPerssure.Text, subInfoFont, rowPosX[3] - rowPosX[2] + 30);
                formGraphics.DrawString(lblPerssure.Text, subInfoFont, Brushes.Black, new RectangleF(new PointF(rowPosX[2] - 30, textPosY), pressureLabelSize));
                formGraphics.DrawString(dataCurve.DesiredPressure.ToString(), subInfoFont, Brushes.Black, new PointF(rowPosX[3], textPosY));

                textPosY += (int)(timeLabelSize.Height > pressureLabelSize.Height ? timeLabelSize.Height : pressureLabelSize.Height) + 5;

                SizeF timeLabelSize2 = formGraphics.MeasureString(lblBatteryVolt.Text, subInfoFont, (rowPosX[1] - rowPosX[0]));
                formGraphics.DrawString(lblBatteryVolt.Text, subInfoFont, Brushes.Black, new RectangleF(new PointF(rowPosX[0], textPosY), timeLabelSize2));
                // BatteryVoltage is stored in tenths, so 124 prints as 12.4. The decimal separator
                // follows the thread culture that the language choice set.
                formGraphics.DrawString(((double)(dataCurve.BatteryVoltage) / 10).ToString(), subInfoFont, Brushes.Black, new PointF(rowPosX[1], textPosY));

                SizeF pressureLabelSize2 = formGraphics.MeasureString(lblMaxPerssure.Text, subInfoFont, rowPosX[3] - rowPosX[2] + 30);
                formGraphics.DrawString(lblMaxPerssure.Text, subInfoFont, Brushes.Black, new RectangleF(new PointF(rowPosX[2] - 30, textPosY), pressureLabelSize2));
                formGraphics.DrawString(dataCurve.MaxPressure.ToString(), subInfoFont, Brushes.Black, new PointF(rowPosX[3], textPosY));

                textPosY += (int)(timeLabelSize2.Height > pressureLabelSize2.Height ? timeLabelSize2.Height : pressureLabelSize2.Height) + 5;

                string warn = "";
                // The top three bits of Warnings (value >> 13) select the warning group and the
                // low 13 bits (mask 0x1FFF) hold the flags. Example: 0x4001 gives group 2 with
                // flags 0x0001, so "Service" is shown; group 1 is "Pressure". If the group is 1, 2
                // or 4 but the flags are 0, nothing is shown.
                switch (dataCurve.Warnings >> 13)
                {
                    case 1:
                        warn = (dataCurve.Warnings & 0x1FFF) != 0 ? "Pressure" : "";
                        break;
                    case 2:
                        warn = (dataCurve.Warnings & 0x1FFF) != 0 ? "Service" : "";
                        break;
                    case 4:
                        warn = (dataCurve.Warnings & 0x1FFF) != 0 ? "Akku" : "";
                        break;
                }
                System.Drawing.SizeF warnLabelSize = formGraphics.MeasureString(warn, subTitleFont, rowPosX[2] - rowPosX[0] - 40);
                formGraphics.DrawString(warn, subTitleFont, Brushes.Orange, new RectangleF(new PointF(rowPosX[0], textPosY), warnLabelSize));

                string error = "";
                // Errors use the same 3-bit group and 13-bit flag split as Warnings. Group 1 holds
                // akku errors, group 2 hardware errors and group 4 system errors. Any other group
                // leaves the text empty.
                switch (dataCurve.Errors >> 13)
                {
                    case 1:
                        error = GetErrors(SystemErrors.no_error, (AkkuErrors)(dataCurve.Errors & 0x1FFF), HardwareErrors.no_error);
                        break;
                    case 2:
                        error = GetErrors(SystemErrors.no_error, AkkuErrors.no_error, (HardwareErrors)(dataCurve.Errors & 0x1FFF));
                        break;
                    case 4:
                        error = GetErrors((SystemErrors)(dataCurve.Errors & 0x1FFF), AkkuErrors.no_error, HardwareErrors.no_error);
                        break;
                }
                // The error text is wrapped between the third column (shifted 30 left) and the
                // left edge of the curve image. In the 650-wide example that is 220 units.
                System.Drawing.SizeF errorLabelSize = formGraphics.MeasureString(error, subTitleFont, rowPosX[4] - ((rowPosX[4] - rowPosX[3]) / 2) - 5 - (rowPosX[2] - 30));
                formGraphics.DrawString(error, subTitleFont, Brushes.Red, new RectangleF(new PointF(rowPosX[2] - 30, textPosY), errorLabelSize));
                currentRepCurve++;


                textPosY += (int)(warnLabelSize.Height > errorLabelSize.Height ? warnLabelSize.Height : errorLabelSize.Height) + 5;
                // A separator line is drawn only when another curve follows and its block plus the
                // 10-unit gap still fits on this page. Otherwise that curve starts on the next
                // page.
                if (currentRepCurve < repCurves.Count)
                {
                    if (textPosY + rowHeight + 10 < e.MarginBounds.Y + e.MarginBounds.Height - 20)
                    {
                        formGraphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.X, textPosY), new PointF(e.MarginBounds.X + e.MarginBounds.Width, textPosY));
                        textPosY += 10;
                    }
                }
            }

            Font pageFont = new Font("Arial", 9, FontStyle.Bold);
            SizeF pageFontSize = formGraphics.MeasureString(pages.ToString(), pageFont);
            formGraphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.X, e.MarginBounds.Y + e.MarginBounds.Height - pageFontSize.Height), new PointF(e.MarginBounds.X + e.MarginBounds.Width, e.MarginBounds.Y + e.MarginBounds.Height - pageFontSize.Height));
            // The footer shows pages + 1, so the first page is numbered 1.
            formGraphics.DrawString((pages + 1).ToString(), pageFont, Brushes.Black, new PointF(e.MarginBounds.X + e.MarginBounds.Width - pageFontSize.Width, e.MarginBounds.Y + e.MarginBounds.Height - pageFontSize.Height));
            titleFont.Dispose();
            subTitleFont.Dispose();
            subInfoFont.Dispose();
            pageFont.Dispose();

            // HasMorePages asks for another call while curves remain. After the last page, both
            // counters go back to 0, so printing again from the preview starts from the first
            // curve.
            if (currentRepCurve < repCurves.Count)
            {
                e.HasMorePages = true;
                pages++;
            }
            else
            {
                pages = 0;
                currentRepCurve = 0;
            }

        }

        /// <summary>
        /// Passes the frame straight to comm, which lets other types in the assembly send commands
        /// through this form's connection.
        /// </summary>
        internal void SendFrame(CommandSet command, bool write, byte[] data)
        {
            comm.SendFrame(command, write, data);
        }

        /// <summary>
        /// Saves the diary text box as "&lt;serial&gt;.txt". The serial number shown for the
        /// connected device is required, so with an empty serial field nothing is saved.
        /// </summary>
        private void btnWriteMain_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text == "")
            {
                MessageBox.Show("Cannot save Diary. Please connect Device.");
                return;
            }

            // The stored diary folder is used only if it is set and still exists. Otherwise the
            // dialog opens in the user's Personal (Documents) folder.
            if (Settings.Default.Diary != null && Settings.Default.Diary != "" && Directory.Exists(Settings.Default.Diary))
            {
                diarySafeDialog.InitialDirectory = Settings.Default.Diary;
                diarySafeDialog.FileName = txtSerial.Text + ".txt";
            }
            else
            {
                diarySafeDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                diarySafeDialog.FileName = txtSerial.Text + ".txt";
            }

            if (diarySafeDialog.ShowDialog() == DialogResult.OK)
            {
                // WriteAllText replaces any existing file. The chosen folder is then stored so
                // that the next save starts there.
                File.WriteAllText(diarySafeDialog.FileName, textBox32.Text);
                Settings.Default.Diary = Path.GetDirectoryName(diarySafeDialog.FileName);
                Settings.Default.Save();
            }
        }
    }
}
