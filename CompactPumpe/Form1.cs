/*
 * Main window of a desktop tool that talks to a device over USB HID. It reads status, settings,
 * counters and stored pressure curves, shows them in text boxes, numeric controls, a calendar and
 * a graph, and turns error bit fields into readable text. Each frame from the device is decoded
 * and dispatched on the UI thread in usbHid_OnDataRecieved. After handling a frame, that method
 * sends the next pending frame, first from RequestQueue and then from WriteQueue, so outgoing
 * frames go one at a time, each triggered by the previous reply. Fetching a curve is a chain of
 * replies held together by the shared fields getNewestCurve, printDialog, packetPressung and
 * setone, which decide which branch each reply takes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using ZedGraph;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        #region Labels

        /// <summary>
        /// Texts shown to the user. They are ordinary assignable instance fields, not constants, so
        /// they can be replaced at run time.
        /// </summary>
        private string ProtocolName = "Protocol of Pressing or Cutting Process";
        private string ProtocolStatusInformation = "Status information:";

        private string warningNoProgrammingDeviceFound = "No device found.";
        private string warningNoProgrammingDeviceFoundDesc = "Please connect your device and restart it with the trigger pressed to enter Programming mode.";
        private string hintStartingFirmwareUpdate = "Starting Firmware Update";
        private string hintSuccessFirmwareUpdate = "Firmware update successful.";
        private string hintErrorFirmwareUpdate = "Updating Failed, Error:";
        private string hintProgrammingFirmwareUpdate = "Firmware Update (Programming Device):";
        private string hintErasingFirmwareUpdate = "Firmware Update: (Erasing Device)";
        private string warningWrongSerial = "Please enter a numeric value only.";

        private string hintFoundDevice = "Device found. Loading Data...";
        private string hintLostDevice = "Device disconnected.";
        private string hintWriteSuccess = "Write success.";
        private string hintReadSuccess = "Read success.";

        /// <summary>
        /// One display name per error flag. ShowErrors and GetErrors use these to build the
        /// comma-separated error list.
        /// </summary>
        private string SystemErrControl_time_overrun = "Contol time overrun";
        private string SystemErrPressure_error = "Pressure error";
        private string AkkuErrAkku_siganl_error = "Akku signal error";
        private string AkkuErrVoltage_underrun = "Voltage underrun";
        private string HardwareErrADC_Error = "ADC-Error";
        private string HardwareErrConnection_loss = "Connection loss";
        private string HardwareErrCurrent_overrun = "Current overrunn";
        private string HardwareErrMain_supply_transistor = "Main-Supply transistor";
        private string HardwareErrOverheat = "Overheat";
        private string HardwareErrPower_stage_error = "Power stage error";
        private string HardwareErrPressure_sensor_error = "Pressure sensor error";

        #endregion

        /// <summary>
        /// Days on which the device reported operations. OperatingCurveMonth replies fill it
        /// without duplicates, and it is shown bold in the main calendar or the print dialog.
        /// </summary>
        private List<DateTime> OperatingDates = new List<DateTime>();
        /// <summary>
        /// Pending read commands. The head is sent and removed each time any frame arrives, so the
        /// device is never sent more than one of these per reply.
        /// </summary>
        private List<CommandSet> RequestQueue = new List<CommandSet>();
        /// <summary>
        /// Pending frames, each with its command, write flag and value. They are sent only once
        /// RequestQueue is empty, again one per received frame.
        /// </summary>
        private List<WriteValue> WriteQueue = new List<WriteValue>();
        /// <summary>
        /// Assembly buffer for one curve. Part n of an OperatingCurve reply is copied to bytes n*4
        /// to n*4+3, so parts 0 to 63 fill all 256 bytes before the buffer is read as a DataCurve.
        /// </summary>
        private byte[] packetPressung = new byte[256];
        /// <summary>
        /// A Date reply builds this value. A Time reply then keeps its date part and adds the time
        /// of day.
        /// </summary>
        private DateTime SystemDate = DateTime.Now;
        /// <summary>
        /// Assembled one field at a time from the ServiceStartDay, ServiceStartMonth and
        /// ServiceStartYear replies.
        /// </summary>
        private DateTime ServiceDate = DateTime.Now;
        /// <summary>
        /// Month index computed as year*12+month. Consecutive months differ by one, including the
        /// step from December to January.
        /// </summary>
        private int currentMonth = DateTime.Now.Year * 12 + DateTime.Now.Month;
        private DateTime selected = DateTime.MinValue;
        /// <summary>
        /// Ids of the curves to fetch for the print dialog. currentRecvRepCurve points at the id
        /// whose parts are being received.
        /// </summary>
        private List<int> repCurveIds = new List<int>();
        /// <summary>
        /// Copies of the curves received while printDialog is set.
        /// </summary>
        private List<DataCurve> repCurves = new List<DataCurve>();
        /// <summary>
        /// Vendor and version are each six ASCII characters and are shown concatenated. Whichever
        /// reply arrives first is shown with the other part still empty.
        /// </summary>
        private string firmwareVendor = "";
        private string firmwareVersion = "";
        private UsbLibrary.UsbHidPort usbHid;
        private Communication comm;
        private System.Timers.Timer startup;
        private Form2 printDialog;
        private PrintDialog dia;
        private PrintPreviewDialog pdia;
        private int pagenumber;
        private int pages;
        private int currentRepCurve;
        private int currentRecvRepCurve;
        /// <summary>
        /// Incremented once per OperatingCurve reply.
        /// </summary>
        private int packetPressungCounter;
        /// <summary>
        /// Pairs the DesiredPressureLimitH and DesiredPressureLimitL replies. The first reply of
        /// the pair sets it to 1; the second applies both limits and resets it to 0.
        /// </summary>
        private int setone;
        /// <summary>
        /// Queue length the progress bar is measured against. At zero, the queue steps leave the
        /// progress bar unchanged.
        /// </summary>
        private int initialQueueCount;
        private int pollingInterval;
        private int pollingInterval2;
        /// <summary>
        /// Set when a curve arrives while WriteQueue is empty during print collection.
        /// </summary>
        private bool repCurvesFinished;
        /// <summary>
        /// While set, replies chain into loading the latest curve: operating counter, curve parts,
        /// month days, and then the day's pressing list.
        /// </summary>
        private bool getNewestCurve;
        /// <summary>
        /// Set by the FirmwareVersion reply. When true, the desired-pressure controls stay hidden.
        /// </summary>
        private bool lowerFirmware;
        private bool serviceWarn;
        private bool akkuWarn;
        private bool deviceOnline;
        /// <summary>
        /// Desired-pressure limits from the device. A zero maximum, or a minimum at or above the
        /// maximum, falls back to a range of 200 to 550.
        /// </summary>
        private decimal cusMin;
        private decimal cusMax;
        /// <summary>
        /// Bit fields as last reported. ShowErrors reads all three at once.
        /// </summary>
        private SystemErrors systemErr;
        private AkkuErrors akkuErr;
        private HardwareErrors hardwErr;

        public Form1()
        {
            InitializeComponent();
            // The parameter and service tabs start hidden.
            tabControl1.TabPages.Remove(tabParameter);
            tabControl1.TabPages.Remove(tabService);
            this.Icon = CompactPumpe.Properties.Resources.pressebw;

            textBox32.Text = Properties.Settings.Default.Diary;

            zedGraphControl1.GraphPane.IsFontsScaled = true;
            zedGraphControl1.GraphPane.Border.IsVisible = false;

            usbHid = new UsbLibrary.UsbHidPort();
            // Arrival, removal and data events are wired before the ids are set and before comm
            // takes the port.
            usbHid.OnDeviceArrived += new EventHandler(usbHid_OnDeviceArrived);
            usbHid.OnDeviceRemoved += new EventHandler(usbHid_OnDeviceRemoved);
            usbHid.OnSpecifiedDeviceArrived += new EventHandler(usbHid_OnSpecifiedDeviceArrived);
            usbHid.OnSpecifiedDeviceRemoved += new EventHandler(usbHid_OnSpecifiedDeviceRemoved);
            usbHid.OnDataRecieved += new UsbLibrary.DataRecievedEventHandler(usbHid_OnDataRecieved);

            // The port is given these product and vendor ids for the device it is to look for.
            usbHid.ProductId = DevProduct;
            usbHid.VendorId = DevVendor;

            comm = new Communication(usbHid);

            // A one-shot timer that calls startup_Elapsed once, one second after construction.
            // AutoReset false stops it from repeating. Its handler runs on a thread-pool thread,
            // not the UI thread.
            startup = new System.Timers.Timer();
            startup.Elapsed += new System.Timers.ElapsedEventHandler(startup_Elapsed);
            startup.Interval = 1000;
            startup.AutoReset = false;
            startup.Enabled = true;

            //Try to select last selected language
            if (Properties.Settings.Default.Language != null && Properties.Settings.Default.Language.Length > 0)
            {
                SelectLanguage(Properties.Settings.Default.Language);
            }
            // An optional logo.png next to the executable is shown in pictureBox1; without it the
            // picture box stays empty.
            if (File.Exists(Path.Combine(Application.StartupPath, "logo.png")))
            {
                Stream logostream = File.OpenRead(Path.Combine(Application.StartupPath, "logo.png"));
                // A copy, as an image read from a stream needs the stream for as long as it lives.
                using (Image logo = Image.FromStream(logostream))
                    pictureBox1.Image = new Bitmap(logo);
                // The stream is closed only after the Bitmap copy exists.
                logostream.Close();
                logostream.Dispose();
            }
            else
                pictureBox1.Image = null;
        }

        #region Tab Visibility
        /// <summary>
        /// Puts the machine-state tab back at the first position. HideTabs removes it again. Show
        /// is called on the selected page after the tab set changes.
        /// </summary>
        public void ShowTabs()
        {
            tabControl1.TabPages.Insert(0, tabMachineState);
            tabControl1.SelectedTab.Show();
        }
        public void HideTabs()
        {
            tabControl1.TabPages.Remove(tabMachineState);
            tabControl1.SelectedTab.Show();
        }
        #endregion

        #region Data Reception

        /// <summary>
        /// Runs for every frame the USB port delivers. When called off the UI thread, it posts
        /// itself with BeginInvoke and returns. All decoding and control updates therefore happen
        /// on the UI thread, in the order the frames were posted.
        /// </summary>
        private void usbHid_OnDataRecieved(object sender, UsbLibrary.DataRecievedEventArgs args)
        {
            if (this.InvokeRequired)
            {
                OnDataRecieved handler = new OnDataRecieved(usbHid_OnDataRecieved);
                this.BeginInvoke(handler, new object[] { sender, args });
                return;
            }

            // The frame is decoded outside the try, so exceptions from ReceiveFrame are not caught
            // here. The packet carries a command, a mode, a numeric data value and the raw
            // byteData.
            Packet packet = comm.ReceiveFrame(args.data);
            try
            {
                switch (packet.command)
                {
                    // A new pressing id is appended only while today is selected in the calendar.
                    // The operating counter text then goes up by one and the remaining-service
                    // text down by one. A conversion failure stops at that point and is ignored by
                    // the empty catch.
                    case CommandSet.PressingCompleted:
                        {
                            uint pressingId = BitConverter.ToUInt32(packet.byteData, 0);
                            if (monthCalendar1.SelectionStart == DateTime.Today)
                            {
                                lstPressungen.Items.Add(pressingId);
                                lstPressungen.SelectedIndex = lstPressungen.Items.Count - 1;
                                // Calls the selection handler directly, so the new pressing is
                                // handled as if the user had picked it.
                                lstPressungen_SelectedIndexChanged(null, null);
                                try
                                {
                                    int counter = Convert.ToInt32(txtOperatingCounter.Text);
                                    counter++;
                                    txtOperatingCounter.Text = counter.ToString();
                                    counter = Convert.ToInt32(txtService.Text);
                                    counter--;
                                    txtService.Text = counter.ToString();
                                }
                                catch
                                {
                                }
                            }
                            break;
                        }
                    // Each reply carries four data bytes at offsets 0 to 3 and the part index at
                    // offsets 4 and 5. For example, part 5 goes to bytes 20 to 23 and triggers a
                    // request for part 6. Parts below 63 request the next part of the same id, so
                    // a curve arrives as 64 replies.
                    case CommandSet.OperatingCurve:
                        {
                            packetPressungCounter++;
                            ushort part = BitConverter.ToUInt16(packet.byteData, 4);
                            Array.Copy(packet.byteData, 0, packetPressung, part * 4, 4);
                            if (part < 63)
                            {
                                byte[] request = new byte[6];
                                // The id comes from the operating counter text while loading the
                                // newest curve, otherwise from the selected list item. During
                                // print collection, the current entry of repCurveIds overrides
                                // both.
                                byte[] idBytes = BitConverter.GetBytes(Convert.ToInt32(getNewestCurve ? txtOperatingCounter.Text : lstPressungen.SelectedItem));
                                if (printDialog != null)
                                {
                                    idBytes = BitConverter.GetBytes(repCurveIds[currentRecvRepCurve]);
                                }
                                // Request layout: four-byte id followed by the two-byte next part
                                // number, in BitConverter's machine byte order.
                                byte[] partBytes = BitConverter.GetBytes((ushort)(part + 1));
                                Array.Copy(idBytes, 0, request, 0, 4);
                                Array.Copy(partBytes, 0, request, 4, 2);
                                // The return skips the queue step at the end while a curve is
                                // still being assembled.
                                comm.SendFrame(CommandSet.OperatingCurve, false, request);
                                return;
                            }

                            // Pinning keeps the garbage collector from moving the buffer while
                            // PtrToStructure reads it as a DataCurve. The handle is freed right
                            // after.
                            GCHandle handle = GCHandle.Alloc(packetPressung, GCHandleType.Pinned);
                            DataCurve curve = (DataCurve)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DataCurve));
                            handle.Free();

                            // Outside printing, a curve with operating counter 0 is not displayed.
                            if (printDialog == null)
                            {
                                if (curve.OperatingCounter != 0)
                                {
                                    ShowCurve(curve);
                                }
                            }
                            else
                            {
                                // During print collection, a copy of the curve is kept and
                                // currentRecvRepCurve moves on to the next id.
                                repCurves.Add(curve.Copy());
                                currentRecvRepCurve++;
                                if (WriteQueue.Count == 0)
                                {
                                    repCurvesFinished = true;
                                }
                            }

                            // Newest-curve chain: the calendar jumps to the curve's date (year
                            // stored as an offset from 2000). DateChanged is detached during the
                            // jump so its handler does not run for this change. Then the operating
                            // days of that month are requested.
                            if (getNewestCurve)
                            {
                                if (curve.OperatingCounter != 0)
                                {
                                    monthCalendar1.DateChanged -= new DateRangeEventHandler(monthCalendar1_DateChanged);
                                    monthCalendar1.SetDate(new DateTime(2000 + curve.Date[0], curve.Date[1], curve.Date[2]));
                                    monthCalendar1.DateChanged += new DateRangeEventHandler(monthCalendar1_DateChanged);

                                    byte[] monthRequest = new byte[2];
                                    monthRequest[0] = Convert.ToByte(monthCalendar1.SelectionStart.Year - 2000);
                                    monthRequest[1] = Convert.ToByte(monthCalendar1.SelectionStart.Month);
                                    comm.SendFrame(CommandSet.OperatingCurveMonth, false, monthRequest);
                                    return;
                                }
                                // A zero counter means there is no curve, and the chain ends here.
                                getNewestCurve = false;
                            }
                            break;
                        }
                    // Layout: byteData[0] is the year offset from 2000, byteData[1] the month, and
                    // bytes 2 to 5 a 32-bit mask in which bit n marks day n. For example, mask
                    // 0x0000000C has bits 2 and 3 set and adds days 2 and 3.
                    case CommandSet.OperatingCurveMonth:
                        {
                            int year = packet.byteData[0] + 2000;
                            int month = packet.byteData[1];
                            uint dayMask = BitConverter.ToUInt32(packet.byteData, 2);
                            for (int day = 0; day < 32; day++)
                            {
                                uint bit = 1u << day;
                                if ((bit & dayMask) != 0)
                                {
                                    DateTime date = new DateTime(year, month, day);
                                    if (!OperatingDates.Contains(date))
                                    {
                                        OperatingDates.Add(date);
                                    }
                                }
                            }

                            // The merged date list goes to whichever calendar is active.
                            if (printDialog == null)
                            {
                                monthCalendar1.BoldedDates = OperatingDates.ToArray();
                            }
                            else
                            {
                                printDialog.BoldedDates = OperatingDates.ToArray();
                            }

                            // In the chain, the pressings of the selected day are requested next.
                            // This frame is sent with its write flag set to true.
                            if (getNewestCurve)
                            {
                                byte[] dayRequest = new byte[3];
                                dayRequest[0] = Convert.ToByte(monthCalendar1.SelectionStart.Year - 2000);
                                dayRequest[1] = Convert.ToByte(monthCalendar1.SelectionStart.Month);
                                dayRequest[2] = Convert.ToByte(monthCalendar1.SelectionStart.Day);
                                comm.SendFrame(CommandSet.OperatingCurveDay, true, dayRequest);
                                return;
                            }
                            break;
                        }
                    // firstId (four bytes) and count (two bytes) describe a consecutive range of
                    // ids. For example, firstId 120 with count 3 adds 120, 121 and 122, either to
                    // the list or to the print dialog.
                    case CommandSet.OperatingCurveDay:
                        {
                            uint firstId = BitConverter.ToUInt32(packet.byteData, 0);
                            uint count = BitConverter.ToUInt16(packet.byteData, 4);
                            if (getNewestCurve)
                            {
                                // In the chain, the list is replaced rather than extended.
                                lstPressungen.Items.Clear();
                            }
                            if (count > 0)
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    if (printDialog == null)
                                    {
                                        lstPressungen.Items.Add(firstId + i);
                                    }
                                    else
                                    {
                                        printDialog.AddPressung(firstId + i);
                                    }
                                }
                            }
                            if (getNewestCurve)
                            {
                                if (lstPressungen.Items.Count > 0)
                                {
                                    // The last item is selected with the handler detached, so
                                    // selecting it does not run the handler. The newest curve was
                                    // already displayed in the OperatingCurve step.
                                    lstPressungen.SelectedIndexChanged -= new EventHandler(lstPressungen_SelectedIndexChanged);
                                    lstPressungen.SelectedIndex = lstPressungen.Items.Count - 1;
                                    lstPressungen.SelectedIndexChanged += new EventHandler(lstPressungen_SelectedIndexChanged);
                                }
                                getNewestCurve = false;
                            }
                            break;
                        }
                    case CommandSet.FirmwareVendor:
                        // The first six bytes are read as ASCII.
                        firmwareVendor = Encoding.ASCII.GetString(packet.byteData, 0, 6);
                        txtFWVersion.Text = txtFirmware2.Text = firmwareVendor + firmwareVersion;
                        break;
                    case CommandSet.FirmwareVersion:
                        {
                            firmwareVersion = Encoding.ASCII.GetString(packet.byteData, 0, 6);
                            txtFWVersion.Text = txtFirmware2.Text = firmwareVendor + firmwareVersion;
                            // The version digits are taken by stripping 'V', 'o' and dots; for
                            // example, "V1.21o" gives 121. A value below 121, or a version without
                            // 'o', sets lowerFirmware and hides the desired-pressure controls.
                            string versionNumber = firmwareVersion.Replace("V", "").Replace("o", "").Replace(".", "").Trim();
                            if (Convert.ToInt32(versionNumber) < 121 || !firmwareVersion.Contains("o"))
                            {
                                lowerFirmware = true;
                                numDesiredPressure.Visible = lblDesiredPressure.Visible = button3.Visible = false;
                            }
                            else
                            {
                                lowerFirmware = false;
                            }
                            break;
                        }
                    case CommandSet.SerialNumber:
                        txtSerial.Text = txtSerial2.Text = packet.data.ToString();
                        break;
                    // The same value fills the remaining-service text box and the service limit
                    // control.
                    case CommandSet.ServiceLimit:
                        txtService.Text = Convert.ToString(Convert.ToDecimal(packet.data));
                        numServiceLimit.Value = Convert.ToDecimal(packet.data);
                        break;
                    case CommandSet.OperatingCounter:
                        txtOperatingCounter.Text = packet.data.ToString();
                        // In the chain, the counter serves as the id of the newest curve, so part
                        // 0 of that curve is requested.
                        if (getNewestCurve)
                        {
                            int counter = Convert.ToInt32(packet.data);
                            byte[] request = new byte[6];
                            byte[] idBytes = BitConverter.GetBytes(counter);
                            // GetBytes(0) yields four bytes of an int. Only the first two are
                            // copied, and both are zero, which means part 0.
                            byte[] partBytes = BitConverter.GetBytes(0);
                            Array.Copy(idBytes, 0, request, 0, 4);
                            Array.Copy(partBytes, 0, request, 4, 2);
                            comm.SendFrame(CommandSet.OperatingCurve, false, request);
                            return;
                        }
                        break;
                    case CommandSet.ServiceWarning:
                        // Any positive value sets the flag.
                        serviceWarn = Convert.ToInt32(packet.data) > 0;
                        break;
                    case CommandSet.AkkuWarning:
                        akkuWarn = Convert.ToInt32(packet.data) > 0;
                        break;
                    case CommandSet.OperatingHours:
                        // The value is taken as seconds and formatted by PrintTime.
                        txtOperatingTime.Text = PrintTime(TimeSpan.FromSeconds(Convert.ToDouble(packet.data)));
                        break;
                    case CommandSet.HardwareError:
                        // Each error reply replaces one of the three bit fields, and the whole
                        // error text is then rebuilt from all three.
                        hardwErr = (HardwareErrors)Convert.ToInt32(packet.data);
                        ShowErrors();
                        break;
                    case CommandSet.SystemError:
                        systemErr = (SystemErrors)Convert.ToInt32(packet.data);
                        ShowErrors();
                        break;
                    case CommandSet.AkkuError:
                        akkuErr = (AkkuErrors)Convert.ToInt32(packet.data);
                        ShowErrors();
                        break;
                    case CommandSet.BatteryVoltage:
                        // The value is in tenths; 123 shows as 12.3.
                        txtBatteryVolt.Text = (Convert.ToSingle(packet.data) / 10f).ToString();
                        break;
                    case CommandSet.BoardTemperature:
                        txtBoardTemp.Text = packet.data.ToString();
                        break;
                    case CommandSet.Time:
                        // Keeps SystemDate's date and sets the time of day to the given seconds
                        // since midnight; for example, 3725 gives 01:02:05. If this arrives before
                        // a Date reply, the time is applied to the date the field was initialised
                        // with.
                        SystemDate = new DateTime(SystemDate.Year, SystemDate.Month, SystemDate.Day).AddSeconds(BitConverter.ToUInt32(packet.byteData, 0));
                        txtSystemDate.Text = txtSystemDate2.Text = SystemDate.ToShortDateString() + " " + SystemDate.ToShortTimeString();
                        break;
                    case CommandSet.Date:
                        // Invalid date bytes make the DateTime constructor throw. The empty catch
                        // keeps the previous date and text.
                        try
                        {
                            SystemDate = new DateTime(packet.byteData[0] + 2000, packet.byteData[1], packet.byteData[2]);
                            txtSystemDate.Text = txtSystemDate2.Text = SystemDate.ToShortDateString();
                        }
                        catch
                        {
                        }
                        break;
                    case CommandSet.MaxOperatingTime:
                        // The value is divided by 1000; 2500 shows as 2.5. Assigning a
                        // NumericUpDown Value outside its Minimum and Maximum throws
                        // ArgumentOutOfRangeException, which the catch below reports.
                        numMaxOperatingTime.Value = Convert.ToDecimal(packet.data) / 1000m;
                        break;
                    case CommandSet.WarningVoltage:
                        // The value is in tenths, as with the other voltages.
                        numWarningVoltage.Value = Convert.ToDecimal(packet.data) / 10m;
                        break;
                    case CommandSet.LimitVoltage:
                        numLimitVoltage.Value = Convert.ToDecimal(packet.data) / 10m;
                        break;
                    case CommandSet.TemperatureLimitMin:
                        numTemperatureLimitMin.Value = Convert.ToDecimal(packet.data);
                        break;
                    case CommandSet.TemperatureLimitMax:
                        numTemperatureLimitMax.Value = Convert.ToDecimal(packet.data);
                        break;
                    case CommandSet.PowerOffTime:
                        // Values under 10 are raised to 10; for example, 4 shows as 10.
                        numPowerOffTime.Value = Convert.ToDecimal(packet.data) < 10m ? 10m : Convert.ToDecimal(packet.data);
                        break;
                    case CommandSet.PressureLimitH:
                        numPressureLimitH.Value = Convert.ToDecimal(packet.data);
                        break;
                    case CommandSet.PressureLimitL:
                        numPressureLimitL.Value = Convert.ToDecimal(packet.data);
                        break;
                    case CommandSet.PressureDeviationL:
                        numDeriveLow.Value = Convert.ToDecimal(packet.data);
                        break;
                    case CommandSet.PressureDeviationH:
                        numDeriveHigh.Value = Convert.ToDecimal(packet.data);
                        break;
                    // Whichever of the two limits arrives second applies both. For example, cusMin
                    // 250 with cusMax 500 sets the range to 250 to 500. cusMax 0, or cusMin 600
                    // with cusMax 500, falls back to 200 to 550.
                    case CommandSet.DesiredPressureLimitH:
                        cusMax = Convert.ToDecimal(packet.data);
                        if (setone == 1)
                        {
                            if (lowerFirmware)
                            {
                                numDesiredPressure.Visible = lblDesiredPressure.Visible = button3.Visible = false;
                            }
                            else
                            {
                                if (cusMax == 0m || cusMin >= cusMax)
                                {
                                    numDesiredPressure.Maximum = 550m;
                                    numDesiredPressure.Minimum = 200m;
                                }
                                else
                                {
                                    numDesiredPressure.Maximum = cusMax;
                                    numDesiredPressure.Minimum = cusMin;
                                }
                                numDesiredPressure.Visible = lblDesiredPressure.Visible = button3.Visible = true;
                            }
                            setone = 0;
                        }
                        else
                        {
                            setone = 1;
                        }
                        break;
                    // Mirror of the DesiredPressureLimitH case, with this reply supplying the
                    // minimum.
                    case CommandSet.DesiredPressureLimitL:
                        cusMin = Convert.ToDecimal(packet.data);
                        if (setone == 1)
                        {
                            if (lowerFirmware)
                            {
                                numDesiredPressure.Visible = lblDesiredPressure.Visible = button3.Visible = false;
                            }
                            else
                            {
                                if (cusMax == 0m || cusMin >= cusMax)
                                {
                                    numDesiredPressure.Maximum = 550m;
                                    numDesiredPressure.Minimum = 200m;
                                }
                                else
                                {
                                    numDesiredPressure.Maximum = cusMax;
                                    numDesiredPressure.Minimum = cusMin;
                                }
                                numDesiredPressure.Visible = lblDesiredPressure.Visible = button3.Visible = true;
                            }
                            setone = 0;
                        }
                        else
                        {
                            setone = 1;
                        }
                        break;
                    case CommandSet.DesiredPressure:
                        // The same value is written to both pressure controls.
                        numDesiredPressure.Value = numPressure.Value = Convert.ToDecimal(packet.data);
                        break;
                    case CommandSet.ServoOverrunTime:
                        numServoOverrunTime.Value = Convert.ToDecimal(packet.data);
                        break;
                    case CommandSet.Current_Limit:
                        // The value is in tenths.
                        numCurrent_Limit.Value = Convert.ToDecimal(packet.data) / 10m;
                        break;
                    case CommandSet.ServiceStartDay:
                        // The service date is built one field at a time on top of ServiceDate. Day
                        // values from 1 to 31 are accepted. A day that does not exist in the
                        // current month makes the constructor throw, and the catch then turns the
                        // service date off.
                        if (Convert.ToInt32(packet.data) > 0 && Convert.ToInt32(packet.data) <= 31)
                        {
                            try
                            {
                                // checkBox1 and dtServiceDate reflect whether a valid service date
                                // is set.
                                ServiceDate = new DateTime(ServiceDate.Year, ServiceDate.Month, Convert.ToInt32(packet.data));
                                datGuarantee.Value = dtServiceDate.Value = ServiceDate;
                                checkBox1.Checked = true;
                                dtServiceDate.Enabled = true;
                                txtGuarantee.Text = ServiceDate.ToShortDateString();
                            }
                            catch
                            {
                                checkBox1.Checked = false;
                                dtServiceDate.Enabled = false;
                                txtGuarantee.Text = "";
                            }
                        }
                        else
                        {
                            checkBox1.Checked = false;
                            dtServiceDate.Enabled = false;
                        }
                        break;
                    case CommandSet.ServiceStartMonth:
                        // Same pattern for months 1 to 12. A kept day that does not exist in the
                        // new month, such as day 31 with month 4, throws and turns the service
                        // date off.
                        if (Convert.ToInt32(packet.data) > 0 && Convert.ToInt32(packet.data) <= 12)
                        {
                            try
                            {
                                ServiceDate = new DateTime(ServiceDate.Year, Convert.ToInt32(packet.data), ServiceDate.Day);
                                datGuarantee.Value = dtServiceDate.Value = ServiceDate;
                                checkBox1.Checked = true;
                                dtServiceDate.Enabled = true;
                                txtGuarantee.Text = ServiceDate.ToShortDateString();
                            }
                            catch
                            {
                                checkBox1.Checked = false;
                                dtServiceDate.Enabled = false;
                                txtGuarantee.Text = "";
                            }
                        }
                        else
                        {
                            checkBox1.Checked = false;
                            dtServiceDate.Enabled = false;
                        }
                        break;
                    case CommandSet.ServiceStartYear:
                        // Years above 1900 are accepted. A kept February 29 combined with a
                        // non-leap year throws in the same way.
                        if (Convert.ToInt32(packet.data) > 1900)
                        {
                            try
                            {
                                ServiceDate = new DateTime(Convert.ToInt32(packet.data), ServiceDate.Month, ServiceDate.Day);
                                datGuarantee.Value = dtServiceDate.Value = ServiceDate;
                                checkBox1.Checked = true;
                                dtServiceDate.Enabled = true;
                                txtGuarantee.Text = ServiceDate.ToShortDateString();
                            }
                            catch
                            {
                                checkBox1.Checked = false;
                                dtServiceDate.Enabled = false;
                                txtGuarantee.Text = "";
                            }
                        }
                        else
                        {
                            checkBox1.Checked = false;
                            dtServiceDate.Enabled = false;
                        }
                        break;
                    // These commands are accepted without updating any control.
                    case CommandSet.MotorCurrent:
                    case CommandSet.Pressure:
                    case CommandSet.ServoCurrent:
                        break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                lblStatus.Text = "Warning: The received value '" + Convert.ToDecimal(packet.data) + "' for the Command: '" + packet.command.ToString() + "' was out of range.";
            }

            // Pacing: exactly one outgoing frame per received frame. Reads go before writes, and
            // the final status text appears only once both queues are empty.
            if (RequestQueue.Count > 0)
            {
                comm.SendFrame(RequestQueue[0], false);
                RequestQueue.RemoveAt(0);
                if (initialQueueCount > 0)
                {
                    try
                    {
                        // Progress in percent with integer division; for example, 10 initial and 3
                        // left gives 100 - 300/10 = 70. If the value is outside the bar's range,
                        // the catch sets the nearest bound instead.
                        progressBar.Value = 100 - 100 * RequestQueue.Count / initialQueueCount;
                    }
                    catch
                    {
                        if (100 - 100 * RequestQueue.Count / initialQueueCount > progressBar.Maximum)
                        {
                            progressBar.Value = progressBar.Maximum;
                        }
                        else
                        {
                            progressBar.Value = progressBar.Minimum;
                        }
                    }
                }
            }
            else if (WriteQueue.Count > 0)
            {
                // Before an OperatingCurveDay frame, the handler waits 100 ms while pumping
                // messages with DoEvents, so other queued events can be processed during the wait.
                if (WriteQueue[0].set == CommandSet.OperatingCurveDay)
                {
                    DateTime waitUntil = DateTime.Now.AddMilliseconds(100);
                    while (DateTime.Now < waitUntil)
                    {
                        Application.DoEvents();
                    }
                }
                comm.SendFrame(WriteQueue[0].set, WriteQueue[0].write, WriteQueue[0].value);
                WriteQueue.RemoveAt(0);
                if (initialQueueCount > 0)
                {
                    // Same percentage formula, measured on the write queue.
                    progressBar.Value = 100 - 100 * WriteQueue.Count / initialQueueCount;
                }
            }
            else
            {
                // With both queues empty, the mode of this last reply decides between the write
                // and read success texts, and the bar is reset.
                if (packet.mode == CommandMode.WRITE_SUCCESS)
                {
                    lblStatus.Text = hintWriteSuccess;
                }
                else
                {
                    lblStatus.Text = hintReadSuccess;
                }
                progressBar.Value = 0;
            }
        }

        #endregion

        #region Errors

        /// <summary>
        /// Builds the error text from the three stored bit fields and writes it to txtErrorReport.
        /// Flags are checked in the order Enum.GetValues returns them, sorted by value, and joined
        /// with ", ". A field of zero adds nothing, and so does any enum value without a case
        /// below.
        /// </summary>
        private void ShowErrors()
        {
            string errors = "";

            // A flag counts as set when its bits overlap the stored field.
            foreach (int error in Enum.GetValues(typeof(SystemErrors)))
            {
                if ((error & (int)systemErr) > 0)
                {
                    switch ((SystemErrors)error)
                    {
                        case SystemErrors.Control_time_overrun:
                            errors += (errors.Length > 0 ? ", " : "") + SystemErrControl_time_overrun;
                            break;
                        case SystemErrors.Pressure_error:
                            errors += (errors.Length > 0 ? ", " : "") + SystemErrPressure_error;
                            break;
                    }
                }
            }

            // Battery flags are appended after the system flags, so the text always lists system
            // errors, then these, then hardware errors.
            foreach (int error in Enum.GetValues(typeof(AkkuErrors)))
            {
                if ((error & (int)akkuErr) > 0)
                {
                    switch ((AkkuErrors)error)
                    {
                        case AkkuErrors.Akku_siganl_error:
                            errors += (errors.Length > 0 ? ", " : "") + AkkuErrAkku_siganl_error;
                            break;
                        case AkkuErrors.Voltage_underrun:
                            errors += (errors.Length > 0 ? ", " : "") + AkkuErrVoltage_underrun;
                            break;
                    }
                }
            }

            // Hardware flags come last, using the same overlap test.
            foreach (int error in Enum.GetValues(typeof(HardwareErrors)))
            {
                if ((error & (int)hardwErr) > 0)
                {
                    switch ((HardwareErrors)error)
                    {
                        case HardwareErrors.ADC_Error:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrADC_Error;
                            break;
                        case HardwareErrors.Connection_loss:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrConnection_loss;
                            break;
                        case HardwareErrors.Current_overrun:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrCurrent_overrun;
                            break;
                        case HardwareErrors.Main_supply_transistor:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrMain_supply_transistor;
                            break;
                        case HardwareErrors.Overheat:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrOverheat;
                            break;
                        case HardwareErrors.Power_stage_error:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrPower_stage_error;
                            break;
                        case HardwareErrors.Pressure_sensor_error:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrPressure_sensor_error;
                            break;
                    }
                }
            }

            txtErrorReport.Text = errors;
        }

        /// <summary>
        /// Same composition as ShowErrors, but from the given values, which shadow the fields of
        /// the same names. It returns the text instead of writing it to a control.
        /// </summary>
        private string GetErrors(SystemErrors systemErr, AkkuErrors akkuErr, HardwareErrors hardwErr)
        {
            string errors = "";

            foreach (int error in Enum.GetValues(typeof(SystemErrors)))
            {
                if ((error & (int)systemErr) > 0)
                {
                    switch ((SystemErrors)error)
                    {
                        case SystemErrors.Control_time_overrun:
                            errors += (errors.Length > 0 ? ", " : "") + SystemErrControl_time_overrun;
                            break;
                        case SystemErrors.Pressure_error:
                            errors += (errors.Length > 0 ? ", " : "") + SystemErrPressure_error;
                            break;
                    }
                }
            }

            foreach (int error in Enum.GetValues(typeof(AkkuErrors)))
            {
                if ((error & (int)akkuErr) > 0)
                {
                    switch ((AkkuErrors)error)
                    {
                        case AkkuErrors.Akku_siganl_error:
                            errors += (errors.Length > 0 ? ", " : "") + AkkuErrAkku_siganl_error;
                            break;
                        case AkkuErrors.Voltage_underrun:
                            errors += (errors.Length > 0 ? ", " : "") + AkkuErrVoltage_underrun;
                            break;
                    }
                }
            }

            foreach (int error in Enum.GetValues(typeof(HardwareErrors)))
            {
                if ((error & (int)hardwErr) > 0)
                {
                    switch ((HardwareErrors)error)
                    {
                        case HardwareErrors.ADC_Error:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrADC_Error;
                            break;
                        case HardwareErrors.Connection_loss:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrConnection_loss;
                            break;
                        case HardwareErrors.Current_overrun:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrCurrent_overrun;
                            break;
                        case HardwareErrors.Main_supply_transistor:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrMain_supply_transistor;
                            break;
                        case HardwareErrors.Overheat:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrOverheat;
                            break;
                        case HardwareErrors.Power_stage_error:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrPower_stage_error;
                            break;
                        case HardwareErrors.Pressure_sensor_error:
                            errors += (errors.Length > 0 ? ", " : "") + HardwareErrPressure_sensor_error;
                            break;
                    }
                }
            }

            // Returns an empty string when no known flag is set.
            return errors;
        }

        #endregion
    }
}
