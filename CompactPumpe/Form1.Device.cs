/*
 * Shows and prints pressing curves read from a connected pump, and exchanges settings, clock,
 * serial number and firmware with it over USB HID. ShowCurve turns one DataCurve record into text
 * fields and a ZedGraph chart of coloured pressure bands. The Request* and WriteParameterData
 * methods append commands to the shared RequestQueue or WriteQueue and store the queue length in
 * initialQueueCount. They then send only the head entry and remove it, leaving the rest queued.
 * Firmware updates run on a background thread and report progress back through Invoke. Parameter
 * sets are saved to and loaded from XML, and the curve page is printed from a customised print
 * preview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using ZedGraph;

namespace CompactPumpe
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Fills the curve fields, decodes the warning and error words, then rebuilds the chart
		/// from scratch. Samples are plotted at twice their stored value, one every 0.05 s.
		/// </summary>
		private void ShowCurve(DataCurve msg)
		{
			zedGraphControl1.Visible = true;

			txtCurveCounter.Text = Convert.ToString(lstPressungen.SelectedItem);
			txtCurveSerialNumber.Text = txtSerial.Text;
			// The year is stored as an offset from 2000 and the seconds as 0. An out-of-range
			// byte, such as month 0, makes the DateTime constructor throw
			// ArgumentOutOfRangeException.
			txtCurveDate.Text = String.Format("{0:G}", new DateTime(2000 + msg.Date[0], msg.Date[1], msg.Date[2], msg.Time[0], msg.Time[1], 0));
			// The voltage arrives in tenths: 125 shows as 12.5, with the decimal separator of the
			// current culture.
			txtCurveBatVoltage.Text = (msg.BatteryVoltage / 10d).ToString();
			txtCurveChipTemp.Text = ((int)msg.BoardTemperature).ToString();
			// OperatingHours is taken as a count of seconds, not hours.
			txtCurveRunningTime.Text = PrintTime(TimeSpan.FromSeconds(msg.OperatingHours));
			txtCurvePressure.Text = msg.DesiredPressure.ToString();
			txtCurveMaxPressure.Text = msg.MaxPressure.ToString();

			string warning = "";
			// The top three bits of the 16-bit word select the warning class, the low 13 bits
			// carry the detail; a class with zero detail shows no warning. Example: 0x4005 >> 13 =
			// 2 gives "Service"; 0x2005 >> 13 = 1 gives "Pressure".
			switch (msg.Warnings >> 13)
			{
			case 2:
				warning = (msg.Warnings & 0x1fff) == 0 ? "" : "Service";
				break;
			case 4:
				warning = (msg.Warnings & 0x1fff) == 0 ? "" : "Akku";
				break;
			case 1:
				warning = (msg.Warnings & 0x1fff) == 0 ? "" : "Pressure";
				break;
			}
			txtCurveWarning.Text = warning;

			warning = "";
			// The class bits choose which enum the low 13 bits are cast to: 1 for battery, 2 for
			// hardware, 4 for system. Other classes leave the text empty. Example: 0x4003 >> 13 =
			// 2 gives HardwareErrors value 3.
			switch (msg.Errors >> 13)
			{
			case 1:
				warning = GetErrors(SystemErrors.no_error, (AkkuErrors)(msg.Errors & 0x1fff), HardwareErrors.no_error);
				break;
			case 2:
				warning = GetErrors(SystemErrors.no_error, AkkuErrors.no_error, (HardwareErrors)(msg.Errors & 0x1fff));
				break;
			case 4:
				warning = GetErrors((SystemErrors)(msg.Errors & 0x1fff), AkkuErrors.no_error, HardwareErrors.no_error);
				break;
			}
			txtCurveError.Text = warning;

			int highest = 0;
			int highestpos = 0;

			// Finds the peak sample scanning from the end down to index 1; index 0 is never
			// checked. With strict >, equal maxima keep the highest index. If no sample is above
			// 0, highestpos stays 0.
			for (int i = msg.Data.Length - 1; i > 0; i--)
			{
				if (msg.Data[i] > highest)
				{
					highest = msg.Data[i];
					highestpos = i;
				}
			}

			zedGraphControl1.GraphPane.CurveList.Clear();

			PointPairList lstRed = new PointPairList();
			PointPairList lstYellow = new PointPairList();
			PointPairList lstRedTop = new PointPairList();
			PointPairList lstGreen = new PointPairList();
			PointPairList lstWhite = new PointPairList();
			PointPairList lstCurve = new PointPairList();

			// The curve starts after StartCount sample periods: StartCount 20 puts the first
			// sample at 1.0 s.
			double dx = msg.StartCount * 0.05;

			// Starts the curve at the origin, so the line rises from 0 to the first sample.
			lstCurve.Add(new PointPair(0, 0));

			// Tolerance limits are percentage deviations from the set pressure, computed in
			// decimal. Example: set pressure 300, low 10 % gives 270; high 5 % gives 315.
			decimal low = msg.DesiredPressure - msg.DesiredPressure * numDeriveLow.Value / 100;
			decimal high = msg.DesiredPressure + msg.DesiredPressure * numDeriveHigh.Value / 100;

			// Top of the red band is 10 above whichever is larger, the plotted (doubled) peak or the
			// upper limit, so the curve never leaves the drawn area.
			double hi = highest * 2 > Convert.ToDouble(high) ? highest * 2 + 10 : Convert.ToDouble(high+10);
			// The white band reaches 40 % of the set pressure: 120 for a set pressure of 300.
			double middle = msg.DesiredPressure * 0.4;

			// Each band is a two-point horizontal line whose fill reaches down to the axis. Only
			// its height matters.
			lstRed.Add(0, Convert.ToDouble(low));
			lstRedTop.Add(0, hi);
			lstGreen.Add(0, Convert.ToDouble(high));
			lstYellow.Add(0, msg.DesiredPressure);
			lstWhite.Add(0, middle);

			// Only samples up to and including the peak are plotted; later ones are dropped.
			// Example: StartCount 20 and peak index 3 give points at 1.00, 1.05, 1.10 and 1.15 s,
			// leaving dx at 1.20.
			for (int i = 0; i <= highestpos; i++)
			{
				lstCurve.Add(new PointPair(dx, msg.Data[i] * 2));
				dx += 0.05;
			}


			// After the peak the curve jumps to MaxPressure and then falls to 0 only 0.001 s
			// later, giving an almost vertical closing edge.
			lstCurve.Add(new PointPair(dx, msg.MaxPressure));
			lstCurve.Add(new PointPair(dx + 0.001, 0));



			// The bands run to twice the curve length, so they stay wider than the visible x
			// range.
			lstRed.Add(dx * 2, Convert.ToDouble(low));
			lstRedTop.Add(dx * 2, hi);
			lstGreen.Add(dx * 2, Convert.ToDouble(high));
			lstYellow.Add(dx * 2, msg.DesiredPressure);
			lstWhite.Add(dx * 2, middle);

			LineItem redMax = zedGraphControl1.GraphPane.AddCurve("redmax",
						 lstRedTop, System.Drawing.Color.Black, SymbolType.None);
			LineItem green = zedGraphControl1.GraphPane.AddCurve("green",
						  lstGreen, System.Drawing.Color.Black, SymbolType.None);
			LineItem yellow = zedGraphControl1.GraphPane.AddCurve("yellow",
						 lstYellow, System.Drawing.Color.Black, SymbolType.None);
			LineItem redMin = zedGraphControl1.GraphPane.AddCurve("redmin",
						  lstRed, Color.Black, SymbolType.None);
			LineItem white = zedGraphControl1.GraphPane.AddCurve("white",
						  lstWhite, System.Drawing.Color.Black, SymbolType.None);




			// The x axis ends at the curve's last point, so the bands running to twice its length
			// do not widen it.
			zedGraphControl1.GraphPane.XAxis.Scale.Max = dx + 0.001;
			// Painted bottom to top (redMax, green, yellow, redMin, white), each fill covers the
			// lower part of the one before. The result is red above the high limit, green from set
			// pressure to high, yellow from low to set pressure, red from 40 % to low, and white
			// below 40 %.
			redMax.Line.Fill = new Fill(new SolidBrush(Color.FromArgb(0xff, Color.Red)));
			redMin.Line.Fill = new Fill(new SolidBrush(Color.FromArgb(0xff, Color.Red)));
			green.Line.Fill = new Fill(new SolidBrush(Color.FromArgb(0xff, Color.Green)));
			yellow.Line.Fill = new Fill(new SolidBrush(Color.FromArgb(0xff, Color.Yellow)));
			white.Line.Fill = new Fill(new SolidBrush(Color.White));

			LineItem curv = zedGraphControl1.GraphPane.AddCurve("Curve",
						  lstCurve, System.Drawing.Color.Black, SymbolType.None);
			// The measured curve is drawn as a 2-pixel blue line, so it stands out from the black
			// band outlines.
			curv.Line.Color = System.Drawing.Color.Blue;
			curv.Line.Width = 2;

			zedGraphControl1.GraphPane.XAxis.Title.Text = "[sec]";
			zedGraphControl1.GraphPane.YAxis.Title.Text = "[bar]";

			zedGraphControl1.GraphPane.XAxis.Title.IsVisible = true;
			zedGraphControl1.GraphPane.YAxis.Title.IsVisible = true;
			zedGraphControl1.GraphPane.Title.IsVisible = false;
			zedGraphControl1.GraphPane.Legend.IsVisible = false;

			// ZedGraph draws the first curve on top; reversed, the bands stack as added above and
			// the curve lies over them.
			zedGraphControl1.GraphPane.CurveList.Reverse();
			// Setting Scale.Max turns off automatic scaling for that end in ZedGraph, so
			// AxisChange keeps the x limit set above and rescales the rest.
			zedGraphControl1.AxisChange();
			// Resets the control to a fixed pixel size before the repaint.
			SetSize();
			zedGraphControl1.Invalidate();

		}
		/// <summary>
		/// Pads each part to two digits. Example: 90061 s gives TotalHours 25.02, 1 minute and 1
		/// second, shown as "25:01:01".
		/// </summary>
		private string PrintTime(TimeSpan t)
		{
			// Whole hours, so operating times over 24 h do not wrap.
			return ((int)t.TotalHours>=10?"":"0")+(int)t.TotalHours+":"+(t.Minutes>=10?"":"0")+t.Minutes+":"+(t.Seconds>=10?"":"0")+t.Seconds;
		}

		private void SetSize()
		{
			zedGraphControl1.Size = new Size(680, 187);
		}

		private void startup_Elapsed(object sender, ElapsedEventArgs e)
		{
		}



		/// <summary>
		/// Stops polling and marks the device offline. It cancels an open print dialog, hides the
		/// tabs and empties the tool-info boxes. Only direct children whose exact type is TextBox
		/// are cleared.
		/// </summary>
		private void usbHid_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
		{
			txtIndicator.Visible = false;
			timerPolling.Enabled = false;
			deviceOnline = false;
			if (printDialog != null)
			{
				printDialog.DialogResult = DialogResult.Cancel;
				printDialog.Close();
			}
			HideTabs();
			lblStatus.Text = hintLostDevice;
			foreach (Control c in pnlToolInfo.Controls)
				if (c.GetType() == typeof(TextBox))
					((TextBox)c).Text = "";
		}
		/// <summary>
		/// Sends the head entry as a read (write flag false) and removes it. The queue must not be
		/// empty: RemoveAt and the index throw ArgumentOutOfRangeException on an empty list.
		/// </summary>
		private void StartRequestQueue()
		{
			comm.SendFrame(RequestQueue[0], false);
			RequestQueue.RemoveAt(0);
		}
		/// <summary>
		/// Sends the head WriteValue with its own command, write flag and value, then removes it.
		/// It has the same non-empty precondition as the read queue.
		/// </summary>
		private void StartWriteQueue()
		{
			comm.SendFrame(WriteQueue[0].set, WriteQueue[0].write, WriteQueue[0].value);
			WriteQueue.RemoveAt(0);
		}
		
		/// <summary>
		/// Resets cusMin, cusMax and setone to 0 before the refresh. The newest-curve flag is only
		/// ever set here, never cleared. The 23 reads are appended after any entries still queued,
		/// and initialQueueCount counts those as well.
		/// </summary>
		private void RequestToolData(bool newestCurve = false)
		{
			cusMin = 0;
			cusMax = 0;
			setone = 0;
			if (newestCurve)
				getNewestCurve = true;
			RequestQueue.Add(CommandSet.ServiceLimit);
			RequestQueue.Add(CommandSet.OperatingHours);
			RequestQueue.Add(CommandSet.SystemError);
			RequestQueue.Add(CommandSet.HardwareError);
			RequestQueue.Add(CommandSet.AkkuError);
			RequestQueue.Add(CommandSet.SerialNumber);
			RequestQueue.Add(CommandSet.BatteryVoltage);
			RequestQueue.Add(CommandSet.BoardTemperature);
			RequestQueue.Add(CommandSet.Date);
			RequestQueue.Add(CommandSet.Time);
			RequestQueue.Add(CommandSet.FirmwareVendor);
			RequestQueue.Add(CommandSet.FirmwareVersion);
			RequestQueue.Add(CommandSet.DesiredPressure);
			RequestQueue.Add(CommandSet.PressureLimitH);
			RequestQueue.Add(CommandSet.PressureLimitL);
			RequestQueue.Add(CommandSet.DesiredPressureLimitL);
			RequestQueue.Add(CommandSet.DesiredPressureLimitH);
			RequestQueue.Add(CommandSet.PressureDeviationL);
			RequestQueue.Add(CommandSet.PressureDeviationH);
			RequestQueue.Add(CommandSet.ServiceStartDay);
			RequestQueue.Add(CommandSet.ServiceStartMonth);
			RequestQueue.Add(CommandSet.ServiceStartYear);
			RequestQueue.Add(CommandSet.OperatingCounter);
			initialQueueCount = RequestQueue.Count;
			StartRequestQueue();
		}
		/// <summary>
		/// Queues only the three service start date reads.
		/// </summary>
		private void RequestServiceData()
		{
			RequestQueue.Add(CommandSet.ServiceStartDay);
			RequestQueue.Add(CommandSet.ServiceStartMonth);
			RequestQueue.Add(CommandSet.ServiceStartYear);
			initialQueueCount = RequestQueue.Count;
			StartRequestQueue();
		}
		/// <summary>
		/// Queues 19 reads for the parameter tab, then sends the first one.
		/// </summary>
		private void RequestParameterData()
		{
			RequestQueue.Add(CommandSet.MaxOperatingTime);
			RequestQueue.Add(CommandSet.WarningVoltage);
			RequestQueue.Add(CommandSet.LimitVoltage);
			RequestQueue.Add(CommandSet.ServiceLimit);
			RequestQueue.Add(CommandSet.ServiceStartDay);
			RequestQueue.Add(CommandSet.ServiceStartMonth);
			RequestQueue.Add(CommandSet.ServiceStartYear);
			RequestQueue.Add(CommandSet.TemperatureLimitMin);
			RequestQueue.Add(CommandSet.TemperatureLimitMax);
			RequestQueue.Add(CommandSet.PowerOffTime);
			RequestQueue.Add(CommandSet.PressureLimitH);
			RequestQueue.Add(CommandSet.PressureLimitL);
			RequestQueue.Add(CommandSet.DesiredPressure);
			RequestQueue.Add(CommandSet.Current_Limit);
			RequestQueue.Add(CommandSet.ServoOverrunTime);
			RequestQueue.Add(CommandSet.PressureDeviationL);
			RequestQueue.Add(CommandSet.PressureDeviationH);
			RequestQueue.Add(CommandSet.DesiredPressureLimitL);
			RequestQueue.Add(CommandSet.DesiredPressureLimitH);
			initialQueueCount = RequestQueue.Count;
			StartRequestQueue();
		}

		/// <summary>
		/// Queues 15 writes from the editor controls. The device expects scaled integers, so
		/// decimals are multiplied before conversion.
		/// </summary>
		private void WriteParameterData()
		{
			// Convert.ToUInt16 of a decimal rounds to the nearest integer and throws
			// OverflowException outside 0–65535. For example, 11.5 V times 10 is sent as 115.
			WriteQueue.Add(new WriteValue(CommandSet.MaxOperatingTime, Convert.ToUInt16(numMaxOperatingTime.Value * 1000), true));
			WriteQueue.Add(new WriteValue(CommandSet.WarningVoltage, Convert.ToUInt16(numWarningVoltage.Value * 10), true));
			WriteQueue.Add(new WriteValue(CommandSet.LimitVoltage, Convert.ToUInt16(numLimitVoltage.Value * 10), true));
			WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, Convert.ToUInt32(numServiceLimit.Value), true));
			// With the service checkbox cleared, the day, month and year are all written as 0.
			WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Day : 0), true));
			WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Month : 0), true));
			WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, Convert.ToUInt16(checkBox1.Checked ? dtServiceDate.Value.Year : 0), true));
			// Temperature limits are signed 16-bit values, so limits below zero can be sent.
			WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMin, Convert.ToInt16(numTemperatureLimitMin.Value), true));
			WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMax, Convert.ToInt16(numTemperatureLimitMax.Value), true));
			WriteQueue.Add(new WriteValue(CommandSet.PowerOffTime, Convert.ToUInt16(numPowerOffTime.Value), true));
			WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, Convert.ToUInt16(numPressure.Value), true));
			WriteQueue.Add(new WriteValue(CommandSet.Current_Limit, Convert.ToUInt16(numCurrent_Limit.Value * 10), true));
			WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(numServoOverrunTime.Value), true));
			WriteQueue.Add(new WriteValue(CommandSet.PressureDeviationH, Convert.ToUInt16(numDeriveHigh.Value), true));
			WriteQueue.Add(new WriteValue(CommandSet.PressureDeviationL, Convert.ToUInt16(numDeriveLow.Value), true));
			initialQueueCount = WriteQueue.Count;
			StartWriteQueue();
		}

		/// <summary>
		/// The 300 ms sleep blocks the UI thread. DoEvents then processes pending UI messages,
		/// including the tab display, before the first tab is selected and the full read with the
		/// newest curve is queued.
		/// </summary>
		private void usbHid_OnSpecifiedDeviceArrived(object sender, EventArgs e)
		{
			lblStatus.Text = hintFoundDevice;
			txtIndicator.Visible = true;
			timerPolling.Enabled = true;
			System.Threading.Thread.Sleep(300);
			ShowTabs();
			deviceOnline = true;
			Application.DoEvents();
			tabControl1.SelectedIndex = 0;
			RequestToolData(true);

		}

		private void usbHid_OnDeviceRemoved(object sender, EventArgs e)
		{
		}

		private void usbHid_OnDeviceArrived(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opening the parameter tab always triggers a fresh parameter read. The diary tab loads
		/// the file named after the serial number plus ".txt" from the configured folder.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl1.SelectedTab == tabParameter)
			{
				RequestParameterData();
			}
			else if (tabControl1.SelectedTab == tabInformation)
			{
			}
			else if (tabControl1.SelectedTab == tabMaintenanceDiary)
			{
                try
                {
                    if(Properties.Settings.Default.Diary != null && Properties.Settings.Default.Diary != "" && Directory.Exists(Properties.Settings.Default.Diary))
                    {
                        textBox32.Text = File.ReadAllText(Path.Combine(Properties.Settings.Default.Diary, txtSerial.Text + ".txt"));
                    }
                    else
                    {
                        textBox32.Text = "";
                    }
                }
                catch
                {
                    // Any read failure, such as a missing file for this serial number, shows an
                    // empty diary.
                    textBox32.Text = "";
                }
            }
		}

		 /// <summary>
		 /// usbHid needs the window handle for its registration, so this runs only once the handle
		 /// exists.
		 /// </summary>
		 protected override void OnHandleCreated(EventArgs e)
		 {
			 base.OnHandleCreated(e);
			 usbHid.RegisterHandle(this.Handle);
		 }
		 protected override void WndProc(ref Message m)
		 {
			 // Every window message goes to usbHid first, then to the normal form handling.
			 usbHid.ParseMessages(ref m);
			 base.WndProc(ref m);
		 }

	// Datum und Uhr aktualisieren
		private void btnAdjustDate_Click(object sender, EventArgs e)
		{
			// Date and time go out as two frames. The date is three bytes: year minus 2000, month
			// and day.
			DateTime dt;
			byte[] param;

			param = new byte[3];

			param[0] = (byte)(DateTime.Now.Year - 2000);
			param[1] = (byte)DateTime.Now.Month;
			param[2] = (byte)DateTime.Now.Day;

			try 
			{ 
				comm.SendFrame(CommandSet.Date, true, param);
				// Waits about 100 ms between the frames while still pumping UI messages.
				dt = DateTime.Now.AddMilliseconds(100);
				while (DateTime.Now < dt)
					Application.DoEvents();
				// The time is seconds since midnight: 14:30:05 gives 52205.
				comm.SendFrame(CommandSet.Time, true, Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds));
			}
			catch
			{
				// Either frame fails only when the device is gone.
				MessageBox.Show(this, hintLostDevice);
			}
		}

		/// <summary>
		/// Non-numeric or empty text makes Convert.ToInt32 throw, which shows the warning and sends
		/// nothing.
		/// </summary>
		private void btnSetSerial_Click(object sender, EventArgs e)
		{
			int newserial = 0;
			try
			{ 
				newserial = Convert.ToInt32(txtSerial2.Text);
			}
			catch (Exception)
			{
				MessageBox.Show(this, warningWrongSerial);
				return;
			}

			comm.SendFrame(CommandSet.SerialNumber, true, newserial);
		}

		/// <summary>
		/// Percent values from 0 to 100 are the erase phase, and values above 100 the programming
		/// phase offset by 100. For example, 150 shows programming at 50 %.
		/// </summary>
		private void UpdateStatus(int percent, bool NewStatus, bool success)
		{
		    if (NewStatus)
		    {
		        lblStatus.Text = hintStartingFirmwareUpdate;
		        progressBar.Value = 0;
		    }
		    else
		    {
		        if (success)
		        {
		            lblStatus.Text = hintSuccessFirmwareUpdate;
		            progressBar.Value = 0;
		        }
		        else
		        {
		            if (percent > 100)
		            {
		                progressBar.Value = percent - 100;
		                lblStatus.Text = hintProgrammingFirmwareUpdate + (percent - 100)+"%";
		            }
		            else
		            {
		                progressBar.Value = percent;
		                lblStatus.Text = hintErasingFirmwareUpdate + percent +"%";
		            }
		        }
		    }
		}

		/// <summary>
		/// Runs on the worker thread started by btnFWUpdate_Click. Each UI change goes through
		/// Invoke when called off the UI thread. TransmitProgramm returns 0 on success; any other
		/// value is appended to the error message.
		/// </summary>
		private void DoUpdate(object update)
		{
		    Form1.ProgressCallback callback = delegate(int value)
		    {
		        if (InvokeRequired)
		        {
		            Invoke(new UpdateStatusHandler(UpdateStatus), value, false, false);
		        }
		        else
		        {
		            UpdateStatus(value, false, false);
		        }
		    };
		    if (InvokeRequired)
		    {
		        Invoke(new UpdateStatusHandler(UpdateStatus), 0, true, false);
		    }
		    else
		    {
		        progressBar.Value = 0;
		        lblStatus.Text = hintStartingFirmwareUpdate;
		    }
		    int result = TransmitProgramm(callback, (string) update);
		    if (result == 0)
		    {
		        if (InvokeRequired)
		        {
		            Invoke(new UpdateStatusHandler(UpdateStatus), 0, false, true);
		        }
		        else
		        {
		            progressBar.Value = 0;
		            lblStatus.Text = hintSuccessFirmwareUpdate;
		        }
		    }
		    else
		        MessageBox.Show(hintErrorFirmwareUpdate + result);
		}

		private void btnFWUpdate_Click(object sender, EventArgs e)
		{
			if (dfuDialog.ShowDialog() == DialogResult.OK)
			{
				txtFirmware.Text = txtFirmware2.Text = Path.GetFileName( dfuDialog.FileName );
				// The update runs only if GetDeviceCount finds at least one device.
				if (GetDeviceCount() > 0)
				{


					// A background thread keeps the form responsive during transfer and does not
					// keep the process alive on exit.
					Thread updt = new Thread(new ParameterizedThreadStart(DoUpdate));
					updt.IsBackground = true;
					updt.Start(dfuDialog.FileName);
				}
				else
				{
					MessageBox.Show(this, warningNoProgrammingDeviceFound + Environment.NewLine + warningNoProgrammingDeviceFoundDesc);
				}
			}
		}

		 private void btnReadVal_Click(object sender, EventArgs e)
		{
			RequestParameterData();
		}

		private void btnSaveVal_Click(object sender, EventArgs e)
		{
			WriteParameterData();
		}

		 /// <summary>
		 /// Writes each NumericUpDown directly inside pnlSingleParam as a name/value pair, then one
		 /// Service entry. That entry holds the date as UTC file time and the checkbox as "1" or
		 /// "0". Values use the current culture's number format.
		 /// </summary>
		 private void btnSaveValFile_Click(object sender, EventArgs e)
		{
			if (xmlSafeDialog.ShowDialog() == DialogResult.OK)
			{
				System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(xmlSafeDialog.FileName, Encoding.Default);

				writer.WriteStartDocument();
				writer.WriteStartElement("DeviceParameters");

				foreach (Control c in pnlSingleParam.Controls)
				{
					if (c.GetType() == typeof(NumericUpDown))
					{
						writer.WriteStartElement("Parameter");
						writer.WriteAttributeString("name", c.Name);
						writer.WriteAttributeString("value", ((NumericUpDown)c).Value.ToString());
						writer.WriteEndElement();
					}

				}
				writer.WriteStartElement("Parameter");
				writer.WriteAttributeString("name", "Service");
				writer.WriteAttributeString("value", dtServiceDate.Value.ToFileTimeUtc().ToString());
				writer.WriteAttributeString("enabled", checkBox1.Checked ? "1" : "0");
				writer.WriteEndElement();


				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();
				writer.Close();
			}

		}

		 /// <summary>
		 /// Each element is matched against the panel controls by name. A match is cast to
		 /// NumericUpDown, set, and ends the scan.
		 /// </summary>
		 private void btnReadValFile_Click(object sender, EventArgs e)
		 {
			 if (xmlOpenDialog.ShowDialog() == DialogResult.OK)
			 {
				System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
				xdoc.XmlResolver = null;
				xdoc.Load(xmlOpenDialog.FileName);
				// Elements only: a comment in the file has no attributes.
				foreach (System.Xml.XmlNode node in xdoc.DocumentElement.SelectNodes("*"))
				{
					foreach (Control c in pnlSingleParam.Controls)
					{
						if (c.Name == node.Attributes["name"].InnerText)
						{
							((NumericUpDown)c).Value = Convert.ToDecimal(node.Attributes["value"].InnerText);
							break;
						}
						// The Service entry matches no control name, so this block runs once per
						// control scanned, each time setting the same date and flag.
						if (node.Attributes["name"].InnerText == "Service")
						{
							if (node.Attributes["enabled"].InnerText == "1")
							{
								dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
								checkBox1.Checked = dtServiceDate.Enabled = true;
							}
							else
							{
								dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
								checkBox1.Checked = dtServiceDate.Enabled = false;
							}
						}
					}
				}
			 }
		 }

		 /// <summary>
		 /// Builds a print preview whose own print button is replaced by one that first asks for a
		 /// printer. pagenumber is reset to 0 for the new job.
		 /// </summary>
		 private void printToolStripMenuItem_Click(object sender, EventArgs e)
		 {
			 dia = new PrintDialog();
			 System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
			 document.PrinterSettings = dia.PrinterSettings;
			 document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);
			 pagenumber = 0;
			 pdia = new PrintPreviewDialog();
			 pdia.Width = this.Width;
			 pdia.Height = this.Height;
			 pdia.Document = document;


			 // The placeholder strip is used only if no control named toolStrip1 is found.
			 ToolStrip toolStrip = new ToolStrip();
			 toolStrip.Name = "wrongToolStrip";
			 foreach (Control c in pdia.Controls)
			 {
				 if (c.Name.Equals("toolStrip1"))
				 {
					 toolStrip = c as ToolStrip;
					 break;
				 }
			 }

			 // If no printToolStripButton is found, removing this fresh button does nothing and
			 // the new button gets the default image index.
			 ToolStripButton toolStripButton = new ToolStripButton();

			 foreach (ToolStripItem c in toolStrip.Items)
			 {
				 if (c.Name.Equals("printToolStripButton"))
					 toolStripButton = c as ToolStripButton;
			 }

			 toolStrip.Items.Remove(toolStripButton);

			 ToolStripButton newButtonPrint = new ToolStripButton();
			 newButtonPrint.ImageIndex = toolStripButton.ImageIndex;
			 newButtonPrint.Visible = true;
			 toolStrip.Items.Insert(0, newButtonPrint);
			 // A preview without that toolbar (Mono's) shows the new strip and button instead.
			 if (toolStrip.Parent == null) { newButtonPrint.Text = "Print"; pdia.Controls.Add(toolStrip); }
			 newButtonPrint.Click += new EventHandler(Print_Click);

			 pdia.ShowDialog();
			 // Both dialogs are disposed after the modal preview closes.
			 pdia.Dispose();
			 dia.Dispose();
		 }

		 /// <summary>
		 /// Copies the chosen printer and copy count onto the previewed document before printing.
		 /// </summary>
		 private void Print_Click(object sender, EventArgs e)
		 {
			 if (dia.ShowDialog() == DialogResult.OK)
			 {
				 pdia.Document.PrinterSettings.PrinterName = dia.PrinterSettings.PrinterName;
				 pdia.Document.PrinterSettings.Copies = dia.PrinterSettings.Copies;
				 // Mono's preview leaves its own controller on the document: printing needs the standard one.
				 pdia.Document.PrintController = new PrintControllerWithStatusDialog(new System.Drawing.Printing.StandardPrintController());
				 pdia.Document.Print();
			 }
		 }

		 /// <summary>
		 /// Lays out a single page. Labels go at the left margin and values in a right column
		 /// starting 10 units past the middle. Each row moves down by the text height plus 20.
		 /// </summary>
		 private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		 {
			 Graphics g = e.Graphics;
			 g.DrawRectangle(Pens.Gray, e.MarginBounds);
			 Font pHeaderFont = new Font("Arial", 14, FontStyle.Bold);
			 // The bold header font is used only to measure the title height; the title is drawn
			 // in the regular 14 pt font.
			 SizeF nextHeight = g.MeasureString(ProtocolName, pHeaderFont);
			 using (Font pTitleFont = new Font("Arial", 14))
				 g.DrawString(ProtocolName, pTitleFont, Brushes.Black,
					 new PointF(e.MarginBounds.X, e.MarginBounds.Y));
			 g.DrawLine(Pens.Black, e.MarginBounds.X, e.MarginBounds.Y + nextHeight.Height,
				 e.MarginBounds.X + e.MarginBounds.Width, e.MarginBounds.Y + nextHeight.Height);
			 int nextY = e.MarginBounds.Y + (int)nextHeight.Height + 20;
			 // Example: a margin at X 100 with width 650 puts the right column at 100 + 325 + 10 =
			 // 435.
			 int nextX = e.MarginBounds.X + e.MarginBounds.Width / 2 + 10;
			 Font pBodyFont = new Font("Arial", 12, FontStyle.Bold);
			 int lineHeight = (int)g.MeasureString("Date:", pBodyFont).Height;
			 g.DrawString(lblDate2.Text + " " + txtCurveDate.Text, pBodyFont,
					 Brushes.Black, new PointF(nextX, nextY));

			 g.DrawString(lblSerialNumber2.Text + " " + txtSerial.Text, pBodyFont,
					 Brushes.Black, new PointF(e.MarginBounds.X, nextY));
			 nextY += lineHeight + 20;
			 //grafik
			 Bitmap img = zedGraphControl1.GraphPane.GetImage(e.MarginBounds.Width - 30, e.MarginBounds.Height / 3, g.DpiX);
			 g.DrawImage(img, e.MarginBounds.X + 1, nextY);
			 nextY += img.Height + 20;
			 img.Dispose();
			 g.DrawString(ProtocolStatusInformation, pBodyFont,
					 Brushes.Black, new PointF(e.MarginBounds.X, nextY));
			 Font pBodyFont1 = new Font("Arial", 12);
			 nextY = nextY + lineHeight + 20;
			 g.DrawString(lblCounter.Text + " " + Convert.ToString(lstPressungen.SelectedItem), pBodyFont1,
					 Brushes.Black, new PointF(e.MarginBounds.X, nextY));
			 nextY = nextY + lineHeight + 20;
			 g.DrawString(lblPerssure.Text + " " + txtCurvePressure.Text, pBodyFont1,
					 Brushes.Black, new PointF(nextX, nextY));
			 g.DrawString(lbltotalRunningTime.Text + " " + txtCurveRunningTime.Text, pBodyFont1,
					 Brushes.Black, new PointF(e.MarginBounds.X, nextY));
			 nextY = nextY + lineHeight + 20;
			 g.DrawString(lblMaxPerssure.Text + " " + txtCurveMaxPressure.Text, pBodyFont1,
					 Brushes.Black, new PointF(nextX, nextY));
			 g.DrawString(lblBatteryVoltage2.Text + " " + txtCurveBatVoltage.Text, pBodyFont1,
					 Brushes.Black, new PointF(e.MarginBounds.X, nextY));
			 nextY = nextY + lineHeight + 20;
			 g.DrawString("", pBodyFont1,
					 Brushes.Black, new PointF(nextX, nextY));
			 g.DrawString(lblChipTemperature2.Text + " " + txtCurveChipTemp.Text, pBodyFont1,
					 Brushes.Black, new PointF(e.MarginBounds.X, nextY));
			 nextY = nextY + lineHeight + 20;
			 g.DrawString(txtCurveError.Text, pBodyFont1,
					 Brushes.Black, new PointF(nextX, nextY));
			 g.DrawString(lblError2.Text + " ", pBodyFont1,
					 Brushes.Black, new PointF(e.MarginBounds.X, nextY));
			 nextY = nextY + lineHeight + 20;
			 g.DrawString(txtCurveWarning.Text, pBodyFont1,
					 Brushes.Black, new PointF(nextX, nextY));
			 g.DrawString(lblWarning2.Text + " ", pBodyFont1,
					 Brushes.Black, new PointF(e.MarginBounds.X, nextY));

			 e.HasMorePages = false;

			 nextY = nextY + lineHeight + 20;

			 // The comment wraps inside a box in the right column, eight lines high. With the
			 // example above, the box is 435 − 100 − 20 = 315 wide.
			 g.DrawString(txtComment.Text, pBodyFont1,
					 Brushes.Black, new RectangleF(new PointF(nextX, nextY), new SizeF(nextX - e.MarginBounds.X - 20, lineHeight * 8)));


			 g.DrawString(lblComment.Text + " ", pBodyFont1,
					 Brushes.Black, new PointF(e.MarginBounds.X, nextY));
			 pHeaderFont.Dispose();
			 pBodyFont.Dispose();
			 pBodyFont1.Dispose();

			 e.HasMorePages = false;
		 }

		 private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
		 {
			 // The pressing days are requested per month, so only a month change sends a new
			 // request; currentMonth holds year * 12 + month, so the same month of another year
			 // is a change too.
			 if (currentMonth != monthCalendar1.SelectionStart.Year * 12 + monthCalendar1.SelectionStart.Month)
			 {
				 currentMonth = monthCalendar1.SelectionStart.Year * 12 + monthCalendar1.SelectionStart.Month;
				 // The year goes out as an offset from 2000 in one byte. Convert.ToByte throws for
				 // years outside 2000–2255.
				 comm.SendFrame(CommandSet.OperatingCurveMonth, false, new byte[] { Convert.ToByte(monthCalendar1.SelectionStart.Year-2000), Convert.ToByte(monthCalendar1.SelectionStart.Month) });
			 }
			 if (selected != monthCalendar1.SelectionStart)
			 {
				 // Any change of selected day empties the list and starts GetMonth on a new thread
				 // with the selected date. selected is updated only after the thread starts.
				 Thread curvethread = new Thread(new ParameterizedThreadStart(GetMonth));
				 lstPressungen.Items.Clear();
				 curvethread.Start(monthCalendar1.SelectionStart);
				 selected = monthCalendar1.SelectionStart;
			 }
		 }
	}
}
