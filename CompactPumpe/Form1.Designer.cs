namespace CompactPumpe
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompactPumpe.Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectLLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.francaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.svenskaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.españolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtIndicator = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabMachineState = new System.Windows.Forms.TabPage();
            this.pnlOperatingGraphs = new System.Windows.Forms.GroupBox();
            this.lstPressungen = new System.Windows.Forms.ListBox();
            this.lblCounter2 = new System.Windows.Forms.Label();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.lblReport = new System.Windows.Forms.Button();
            this.pnlPressure = new System.Windows.Forms.GroupBox();
            this.txtCurveMaxPressure = new System.Windows.Forms.TextBox();
            this.lblMaxPerssure = new System.Windows.Forms.Label();
            this.txtCurvePressure = new System.Windows.Forms.TextBox();
            this.lblPerssure = new System.Windows.Forms.Label();
            this.txtCurveWarning = new System.Windows.Forms.TextBox();
            this.lblWarning2 = new System.Windows.Forms.Label();
            this.txtCurveError = new System.Windows.Forms.TextBox();
            this.lblError2 = new System.Windows.Forms.Label();
            this.txtCurveBatVoltage = new System.Windows.Forms.TextBox();
            this.lblBatteryVoltage2 = new System.Windows.Forms.Label();
            this.txtCurveChipTemp = new System.Windows.Forms.TextBox();
            this.lblChipTemperature2 = new System.Windows.Forms.Label();
            this.txtCurveRunningTime = new System.Windows.Forms.TextBox();
            this.lbltotalRunningTime = new System.Windows.Forms.Label();
            this.txtCurveDate = new System.Windows.Forms.TextBox();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.txtCurveSerialNumber = new System.Windows.Forms.TextBox();
            this.lblSerialNumber2 = new System.Windows.Forms.Label();
            this.txtCurveCounter = new System.Windows.Forms.TextBox();
            this.lblCounter = new System.Windows.Forms.Label();
            this.pnlPowerGraph = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.button1 = new System.Windows.Forms.Button();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lblPrintSingle = new System.Windows.Forms.Button();
            this.lblComment = new System.Windows.Forms.Label();
            this.tabParameter = new System.Windows.Forms.TabPage();
            this.pnlControl = new System.Windows.Forms.GroupBox();
            this.btnReadValFile = new System.Windows.Forms.Button();
            this.btnSaveValFile = new System.Windows.Forms.Button();
            this.btnSaveVal = new System.Windows.Forms.Button();
            this.btnReadVal = new System.Windows.Forms.Button();
            this.pnlSingleParam = new System.Windows.Forms.GroupBox();
            this.numDeriveLow = new System.Windows.Forms.NumericUpDown();
            this.lblPressureDerivL = new System.Windows.Forms.Label();
            this.numDeriveHigh = new System.Windows.Forms.NumericUpDown();
            this.lblPressureDerivH = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.numServoOverrunTime = new System.Windows.Forms.NumericUpDown();
            this.lblServoOverrun = new System.Windows.Forms.Label();
            this.numCurrent_Limit = new System.Windows.Forms.NumericUpDown();
            this.lblMaxOpCurr = new System.Windows.Forms.Label();
            this.numPressure = new System.Windows.Forms.NumericUpDown();
            this.dtServiceDate = new System.Windows.Forms.DateTimePicker();
            this.numServiceLimit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown16 = new System.Windows.Forms.NumericUpDown();
            this.numDS1000Bar = new System.Windows.Forms.Label();
            this.numDS0Bar = new System.Windows.Forms.NumericUpDown();
            this.label52 = new System.Windows.Forms.Label();
            this.numPressureLimitH = new System.Windows.Forms.NumericUpDown();
            this.lblMaxPressure = new System.Windows.Forms.Label();
            this.numPressureLimitL = new System.Windows.Forms.NumericUpDown();
            this.lblMinPressure = new System.Windows.Forms.Label();
            this.numPowerOffTime = new System.Windows.Forms.NumericUpDown();
            this.lblStandby = new System.Windows.Forms.Label();
            this.numMaxAWY = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.numMaxAWG = new System.Windows.Forms.NumericUpDown();
            this.label46 = new System.Windows.Forms.Label();
            this.numMinAWG = new System.Windows.Forms.NumericUpDown();
            this.label45 = new System.Windows.Forms.Label();
            this.numMinAWY = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.numMinAW = new System.Windows.Forms.NumericUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.numTemperatureLimitMax = new System.Windows.Forms.NumericUpDown();
            this.lblOpTempMax = new System.Windows.Forms.Label();
            this.numTemperatureLimitMin = new System.Windows.Forms.NumericUpDown();
            this.lblOpTempMin = new System.Windows.Forms.Label();
            this.lblSevice = new System.Windows.Forms.Label();
            this.lblServiceInterval = new System.Windows.Forms.Label();
            this.numLimitVoltage = new System.Windows.Forms.NumericUpDown();
            this.lblUBatMin = new System.Windows.Forms.Label();
            this.numWarningVoltage = new System.Windows.Forms.NumericUpDown();
            this.lblUBatWarning = new System.Windows.Forms.Label();
            this.numMaxOperatingTime = new System.Windows.Forms.NumericUpDown();
            this.lblMaxPress = new System.Windows.Forms.Label();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.lblIdentifier = new System.Windows.Forms.Label();
            this.tabService = new System.Windows.Forms.TabPage();
            this.pnlProducer = new System.Windows.Forms.GroupBox();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.lblBootlogoFormat = new System.Windows.Forms.Label();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.button16 = new System.Windows.Forms.Button();
            this.btnSetBootlogo = new System.Windows.Forms.Button();
            this.datGuarantee = new System.Windows.Forms.DateTimePicker();
            this.txtOperatingCounter2 = new System.Windows.Forms.TextBox();
            this.lblPressingCycles2 = new System.Windows.Forms.Label();
            this.txtOperatingTime2 = new System.Windows.Forms.TextBox();
            this.lblOperatingHours = new System.Windows.Forms.Label();
            this.lblGuarantee2 = new System.Windows.Forms.Label();
            this.btnDelPressingCycles = new System.Windows.Forms.Button();
            this.btnDelOpHours = new System.Windows.Forms.Button();
            this.btnSetGuarantee = new System.Windows.Forms.Button();
            this.btnResetGuarantee = new System.Windows.Forms.Button();
            this.pnlService = new System.Windows.Forms.GroupBox();
            this.txtParameterFile = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.chkDelOpHours = new System.Windows.Forms.CheckBox();
            this.chkDelGuarantee = new System.Windows.Forms.CheckBox();
            this.chkDelPressingCycles = new System.Windows.Forms.CheckBox();
            this.chkDelServiceCounter = new System.Windows.Forms.CheckBox();
            this.chkDateTime = new System.Windows.Forms.CheckBox();
            this.lblSelect = new System.Windows.Forms.Label();
            this.btnTransferParam = new System.Windows.Forms.Button();
            this.txtSerial2 = new System.Windows.Forms.TextBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.txtOperatingCounter3 = new System.Windows.Forms.TextBox();
            this.lblCounter3 = new System.Windows.Forms.Label();
            this.btnSetSerial = new System.Windows.Forms.Button();
            this.btnServiceCounter = new System.Windows.Forms.Button();
            this.txtSystemDate2 = new System.Windows.Forms.TextBox();
            this.pnlTime = new System.Windows.Forms.Label();
            this.btnDateTime = new System.Windows.Forms.Button();
            this.txtFirmware = new System.Windows.Forms.TextBox();
            this.lblFirmware2 = new System.Windows.Forms.Label();
            this.btnFWUpdate = new System.Windows.Forms.Button();
            this.tabMaintenanceDiary = new System.Windows.Forms.TabPage();
            this.btnWriteMain = new System.Windows.Forms.Button();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.tabErrorProtocol = new System.Windows.Forms.TabPage();
            this.pnlFirmware = new System.Windows.Forms.GroupBox();
            this.txtFirmware2 = new System.Windows.Forms.TextBox();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.btnFirmware = new System.Windows.Forms.Button();
            this.tabInformation = new System.Windows.Forms.TabPage();
            this.pnlManual = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblManual = new System.Windows.Forms.Label();
            this.lblDesiredPressure = new System.Windows.Forms.Label();
            this.pnlToolInfo = new System.Windows.Forms.GroupBox();
            this.numDesiredPressure = new System.Windows.Forms.NumericUpDown();
            this.button3 = new System.Windows.Forms.Button();
            this.txtFWVersion = new System.Windows.Forms.TextBox();
            this.lblFWVersion = new System.Windows.Forms.Label();
            this.btnAdjustDate = new System.Windows.Forms.Button();
            this.txtBatteryVolt = new System.Windows.Forms.TextBox();
            this.lblBatteryVolt = new System.Windows.Forms.Label();
            this.txtBoardTemp = new System.Windows.Forms.TextBox();
            this.lblChipTemperature = new System.Windows.Forms.Label();
            this.txtErrorReport = new System.Windows.Forms.TextBox();
            this.lblErrorReport = new System.Windows.Forms.Label();
            this.txtOperatingTime = new System.Windows.Forms.TextBox();
            this.lblRunningTime = new System.Windows.Forms.Label();
            this.txtOperatingCounter = new System.Windows.Forms.TextBox();
            this.lblPressingCycles = new System.Windows.Forms.Label();
            this.txtSystemDate = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtService = new System.Windows.Forms.TextBox();
            this.lblService = new System.Windows.Forms.Label();
            this.txtGuarantee = new System.Windows.Forms.TextBox();
            this.lblGuarantee = new System.Windows.Forms.Label();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.dfuDialog = new System.Windows.Forms.OpenFileDialog();
            this.xmlSafeDialog = new System.Windows.Forms.SaveFileDialog();
            this.xmlOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.timerPolling = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.diarySafeDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnlLanguage = new System.Windows.Forms.GroupBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabMachineState.SuspendLayout();
            this.pnlOperatingGraphs.SuspendLayout();
            this.pnlPressure.SuspendLayout();
            this.pnlPowerGraph.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabParameter.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.pnlSingleParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDeriveLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeriveHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServoOverrunTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrent_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServiceLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDS0Bar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPressureLimitH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPressureLimitL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPowerOffTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxAWY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxAWG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAWG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAWY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperatureLimitMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperatureLimitMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxOperatingTime)).BeginInit();
            this.tabService.SuspendLayout();
            this.pnlProducer.SuspendLayout();
            this.pnlService.SuspendLayout();
            this.tabMaintenanceDiary.SuspendLayout();
            this.tabErrorProtocol.SuspendLayout();
            this.pnlFirmware.SuspendLayout();
            this.tabInformation.SuspendLayout();
            this.pnlManual.SuspendLayout();
            this.pnlToolInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDesiredPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.selectLLanguageToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(851, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.exportImageToolStripMenuItem,
                this.toolStripMenuItem1,
                this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exportImageToolStripMenuItem
            // 
            this.exportImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.reportToolStripMenuItem,
                this.singleToolStripMenuItem});
            this.exportImageToolStripMenuItem.Name = "exportImageToolStripMenuItem";
            this.exportImageToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.exportImageToolStripMenuItem.Text = "Export Image";
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.reportToolStripMenuItem.Text = "Report";
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // singleToolStripMenuItem
            // 
            this.singleToolStripMenuItem.Name = "singleToolStripMenuItem";
            this.singleToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.singleToolStripMenuItem.Text = "Single";
            this.singleToolStripMenuItem.Click += new System.EventHandler(this.printSingleToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(140, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.closeToolStripMenuItem.Text = "Close";
            // 
            // selectLLanguageToolStripMenuItem
            // 
            this.selectLLanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.englishToolStripMenuItem,
                this.francaisToolStripMenuItem,
                this.italianoToolStripMenuItem,
                this.deutschToolStripMenuItem,
                this.svenskaToolStripMenuItem,
                this.españolToolStripMenuItem});
            this.selectLLanguageToolStripMenuItem.Name = "selectLLanguageToolStripMenuItem";
            this.selectLLanguageToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
            this.selectLLanguageToolStripMenuItem.Text = "Select Language";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("englishToolStripMenuItem.Image")));
            this.englishToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(141, 26);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // francaisToolStripMenuItem
            // 
            this.francaisToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("francaisToolStripMenuItem.Image")));
            this.francaisToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.francaisToolStripMenuItem.Name = "francaisToolStripMenuItem";
            this.francaisToolStripMenuItem.Size = new System.Drawing.Size(141, 26);
            this.francaisToolStripMenuItem.Text = "Francais";
            this.francaisToolStripMenuItem.Click += new System.EventHandler(this.francaisToolStripMenuItem_Click);
            // 
            // italianoToolStripMenuItem
            // 
            this.italianoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("italianoToolStripMenuItem.Image")));
            this.italianoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.italianoToolStripMenuItem.Name = "italianoToolStripMenuItem";
            this.italianoToolStripMenuItem.Size = new System.Drawing.Size(141, 26);
            this.italianoToolStripMenuItem.Text = "Italiano";
            this.italianoToolStripMenuItem.Click += new System.EventHandler(this.italianoToolStripMenuItem_Click);
            // 
            // deutschToolStripMenuItem
            // 
            this.deutschToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deutschToolStripMenuItem.Image")));
            this.deutschToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            this.deutschToolStripMenuItem.Size = new System.Drawing.Size(141, 26);
            this.deutschToolStripMenuItem.Text = "Deutsch";
            this.deutschToolStripMenuItem.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
            // 
            // svenskaToolStripMenuItem
            // 
            this.svenskaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("svenskaToolStripMenuItem.Image")));
            this.svenskaToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.svenskaToolStripMenuItem.Name = "svenskaToolStripMenuItem";
            this.svenskaToolStripMenuItem.Size = new System.Drawing.Size(141, 26);
            this.svenskaToolStripMenuItem.Text = "Svenska";
            this.svenskaToolStripMenuItem.Visible = false;
            this.svenskaToolStripMenuItem.Click += new System.EventHandler(this.svenskaToolStripMenuItem_Click);
            // 
            // españolToolStripMenuItem
            // 
            this.españolToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("españolToolStripMenuItem.Image")));
            this.españolToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.españolToolStripMenuItem.Name = "españolToolStripMenuItem";
            this.españolToolStripMenuItem.Size = new System.Drawing.Size(141, 26);
            this.españolToolStripMenuItem.Text = "Español";
            this.españolToolStripMenuItem.Visible = false;
            this.españolToolStripMenuItem.Click += new System.EventHandler(this.españolToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.progressBar,
                this.lblStatus,
                this.txtIndicator});
            this.statusStrip1.Location = new System.Drawing.Point(0, 673);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(851, 23);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(128, 17);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(700, 18);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIndicator
            // 
            this.txtIndicator.Image = ((System.Drawing.Image)(resources.GetObject("txtIndicator.Image")));
            this.txtIndicator.Name = "txtIndicator";
            this.txtIndicator.Size = new System.Drawing.Size(16, 18);
            this.txtIndicator.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabMachineState);
            this.tabControl1.Controls.Add(this.tabParameter);
            this.tabControl1.Controls.Add(this.tabService);
            this.tabControl1.Controls.Add(this.tabMaintenanceDiary);
            this.tabControl1.Controls.Add(this.tabErrorProtocol);
            this.tabControl1.Controls.Add(this.tabInformation);
            this.tabControl1.Location = new System.Drawing.Point(0, 95);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(851, 464);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabMachineState
            // 
            this.tabMachineState.Controls.Add(this.pnlOperatingGraphs);
            this.tabMachineState.Controls.Add(this.lblReport);
            this.tabMachineState.Controls.Add(this.pnlPressure);
            this.tabMachineState.Controls.Add(this.pnlPowerGraph);
            this.tabMachineState.Location = new System.Drawing.Point(4, 22);
            this.tabMachineState.Name = "tabMachineState";
            this.tabMachineState.Padding = new System.Windows.Forms.Padding(3);
            this.tabMachineState.Size = new System.Drawing.Size(843, 438);
            this.tabMachineState.TabIndex = 0;
            this.tabMachineState.Text = "MachineState";
            this.tabMachineState.UseVisualStyleBackColor = true;
            // 
            // pnlOperatingGraphs
            // 
            this.pnlOperatingGraphs.Controls.Add(this.lstPressungen);
            this.pnlOperatingGraphs.Controls.Add(this.lblCounter2);
            this.pnlOperatingGraphs.Controls.Add(this.monthCalendar1);
            this.pnlOperatingGraphs.Location = new System.Drawing.Point(563, 248);
            this.pnlOperatingGraphs.Name = "pnlOperatingGraphs";
            this.pnlOperatingGraphs.Size = new System.Drawing.Size(277, 187);
            this.pnlOperatingGraphs.TabIndex = 3;
            this.pnlOperatingGraphs.TabStop = false;
            this.pnlOperatingGraphs.Text = "Loading of operating graph";
            // 
            // lstPressungen
            // 
            this.lstPressungen.FormattingEnabled = true;
            this.lstPressungen.Location = new System.Drawing.Point(187, 47);
            this.lstPressungen.Name = "lstPressungen";
            this.lstPressungen.Size = new System.Drawing.Size(84, 134);
            this.lstPressungen.TabIndex = 2;
            this.lstPressungen.SelectedIndexChanged += new System.EventHandler(this.lstPressungen_SelectedIndexChanged);
            // 
            // lblCounter2
            // 
            this.lblCounter2.AutoSize = true;
            this.lblCounter2.Location = new System.Drawing.Point(186, 25);
            this.lblCounter2.Name = "lblCounter2";
            this.lblCounter2.Size = new System.Drawing.Size(47, 13);
            this.lblCounter2.TabIndex = 1;
            this.lblCounter2.Text = "Counter:";
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(6, 20);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            // 
            // lblReport
            // 
            this.lblReport.Location = new System.Drawing.Point(710, 213);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(121, 23);
            this.lblReport.TabIndex = 4;
            this.lblReport.Text = "Report";
            this.lblReport.UseVisualStyleBackColor = true;
            this.lblReport.Click += new System.EventHandler(this.lblReport_Click);
            // 
            // pnlPressure
            // 
            this.pnlPressure.Controls.Add(this.txtCurveMaxPressure);
            this.pnlPressure.Controls.Add(this.lblMaxPerssure);
            this.pnlPressure.Controls.Add(this.txtCurvePressure);
            this.pnlPressure.Controls.Add(this.lblPerssure);
            this.pnlPressure.Controls.Add(this.txtCurveWarning);
            this.pnlPressure.Controls.Add(this.lblWarning2);
            this.pnlPressure.Controls.Add(this.txtCurveError);
            this.pnlPressure.Controls.Add(this.lblError2);
            this.pnlPressure.Controls.Add(this.txtCurveBatVoltage);
            this.pnlPressure.Controls.Add(this.lblBatteryVoltage2);
            this.pnlPressure.Controls.Add(this.txtCurveChipTemp);
            this.pnlPressure.Controls.Add(this.lblChipTemperature2);
            this.pnlPressure.Controls.Add(this.txtCurveRunningTime);
            this.pnlPressure.Controls.Add(this.lbltotalRunningTime);
            this.pnlPressure.Controls.Add(this.txtCurveDate);
            this.pnlPressure.Controls.Add(this.lblDate2);
            this.pnlPressure.Controls.Add(this.txtCurveSerialNumber);
            this.pnlPressure.Controls.Add(this.lblSerialNumber2);
            this.pnlPressure.Controls.Add(this.txtCurveCounter);
            this.pnlPressure.Controls.Add(this.lblCounter);
            this.pnlPressure.Location = new System.Drawing.Point(8, 248);
            this.pnlPressure.Name = "pnlPressure";
            this.pnlPressure.Size = new System.Drawing.Size(546, 187);
            this.pnlPressure.TabIndex = 2;
            this.pnlPressure.TabStop = false;
            this.pnlPressure.Text = "Pressure data of power graph";
            // 
            // txtCurveMaxPressure
            // 
            this.txtCurveMaxPressure.Location = new System.Drawing.Point(416, 65);
            this.txtCurveMaxPressure.Name = "txtCurveMaxPressure";
            this.txtCurveMaxPressure.ReadOnly = true;
            this.txtCurveMaxPressure.Size = new System.Drawing.Size(121, 20);
            this.txtCurveMaxPressure.TabIndex = 23;
            // 
            // lblMaxPerssure
            // 
            this.lblMaxPerssure.Location = new System.Drawing.Point(280, 68);
            this.lblMaxPerssure.Name = "lblMaxPerssure";
            this.lblMaxPerssure.Size = new System.Drawing.Size(130, 13);
            this.lblMaxPerssure.TabIndex = 22;
            this.lblMaxPerssure.Text = "Maximum pressure:";
            // 
            // txtCurvePressure
            // 
            this.txtCurvePressure.Location = new System.Drawing.Point(416, 41);
            this.txtCurvePressure.Name = "txtCurvePressure";
            this.txtCurvePressure.ReadOnly = true;
            this.txtCurvePressure.Size = new System.Drawing.Size(121, 20);
            this.txtCurvePressure.TabIndex = 19;
            // 
            // lblPerssure
            // 
            this.lblPerssure.Location = new System.Drawing.Point(280, 44);
            this.lblPerssure.Name = "lblPerssure";
            this.lblPerssure.Size = new System.Drawing.Size(130, 13);
            this.lblPerssure.TabIndex = 18;
            this.lblPerssure.Text = "Desired pressure:";
            // 
            // txtCurveWarning
            // 
            this.txtCurveWarning.Location = new System.Drawing.Point(143, 163);
            this.txtCurveWarning.Name = "txtCurveWarning";
            this.txtCurveWarning.ReadOnly = true;
            this.txtCurveWarning.Size = new System.Drawing.Size(394, 20);
            this.txtCurveWarning.TabIndex = 17;
            // 
            // lblWarning2
            // 
            this.lblWarning2.Location = new System.Drawing.Point(7, 166);
            this.lblWarning2.Name = "lblWarning2";
            this.lblWarning2.Size = new System.Drawing.Size(130, 13);
            this.lblWarning2.TabIndex = 16;
            this.lblWarning2.Text = "Warning Report:";
            // 
            // txtCurveError
            // 
            this.txtCurveError.Location = new System.Drawing.Point(143, 140);
            this.txtCurveError.Name = "txtCurveError";
            this.txtCurveError.ReadOnly = true;
            this.txtCurveError.Size = new System.Drawing.Size(394, 20);
            this.txtCurveError.TabIndex = 15;
            // 
            // lblError2
            // 
            this.lblError2.Location = new System.Drawing.Point(7, 143);
            this.lblError2.Name = "lblError2";
            this.lblError2.Size = new System.Drawing.Size(130, 13);
            this.lblError2.TabIndex = 14;
            this.lblError2.Text = "Failure Report:";
            // 
            // txtCurveBatVoltage
            // 
            this.txtCurveBatVoltage.Location = new System.Drawing.Point(143, 115);
            this.txtCurveBatVoltage.Name = "txtCurveBatVoltage";
            this.txtCurveBatVoltage.ReadOnly = true;
            this.txtCurveBatVoltage.Size = new System.Drawing.Size(121, 20);
            this.txtCurveBatVoltage.TabIndex = 13;
            // 
            // lblBatteryVoltage2
            // 
            this.lblBatteryVoltage2.Location = new System.Drawing.Point(7, 118);
            this.lblBatteryVoltage2.Name = "lblBatteryVoltage2";
            this.lblBatteryVoltage2.Size = new System.Drawing.Size(130, 13);
            this.lblBatteryVoltage2.TabIndex = 12;
            this.lblBatteryVoltage2.Text = "Battery voltage:";
            // 
            // txtCurveChipTemp
            // 
            this.txtCurveChipTemp.Location = new System.Drawing.Point(143, 90);
            this.txtCurveChipTemp.Name = "txtCurveChipTemp";
            this.txtCurveChipTemp.ReadOnly = true;
            this.txtCurveChipTemp.Size = new System.Drawing.Size(121, 20);
            this.txtCurveChipTemp.TabIndex = 11;
            // 
            // lblChipTemperature2
            // 
            this.lblChipTemperature2.Location = new System.Drawing.Point(7, 93);
            this.lblChipTemperature2.Name = "lblChipTemperature2";
            this.lblChipTemperature2.Size = new System.Drawing.Size(130, 13);
            this.lblChipTemperature2.TabIndex = 10;
            this.lblChipTemperature2.Text = "Chip temperature:";
            // 
            // txtCurveRunningTime
            // 
            this.txtCurveRunningTime.Location = new System.Drawing.Point(143, 65);
            this.txtCurveRunningTime.Name = "txtCurveRunningTime";
            this.txtCurveRunningTime.ReadOnly = true;
            this.txtCurveRunningTime.Size = new System.Drawing.Size(121, 20);
            this.txtCurveRunningTime.TabIndex = 9;
            // 
            // lbltotalRunningTime
            // 
            this.lbltotalRunningTime.Location = new System.Drawing.Point(7, 68);
            this.lbltotalRunningTime.Name = "lbltotalRunningTime";
            this.lbltotalRunningTime.Size = new System.Drawing.Size(130, 13);
            this.lbltotalRunningTime.TabIndex = 8;
            this.lbltotalRunningTime.Text = "Total running time:";
            // 
            // txtCurveDate
            // 
            this.txtCurveDate.Location = new System.Drawing.Point(143, 41);
            this.txtCurveDate.Name = "txtCurveDate";
            this.txtCurveDate.ReadOnly = true;
            this.txtCurveDate.Size = new System.Drawing.Size(121, 20);
            this.txtCurveDate.TabIndex = 7;
            // 
            // lblDate2
            // 
            this.lblDate2.Location = new System.Drawing.Point(7, 44);
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.Size = new System.Drawing.Size(130, 13);
            this.lblDate2.TabIndex = 6;
            this.lblDate2.Text = "Date:";
            // 
            // txtCurveSerialNumber
            // 
            this.txtCurveSerialNumber.Location = new System.Drawing.Point(416, 17);
            this.txtCurveSerialNumber.Name = "txtCurveSerialNumber";
            this.txtCurveSerialNumber.ReadOnly = true;
            this.txtCurveSerialNumber.Size = new System.Drawing.Size(121, 20);
            this.txtCurveSerialNumber.TabIndex = 5;
            // 
            // lblSerialNumber2
            // 
            this.lblSerialNumber2.Location = new System.Drawing.Point(280, 21);
            this.lblSerialNumber2.Name = "lblSerialNumber2";
            this.lblSerialNumber2.Size = new System.Drawing.Size(130, 13);
            this.lblSerialNumber2.TabIndex = 4;
            this.lblSerialNumber2.Text = "Serial number:";
            // 
            // txtCurveCounter
            // 
            this.txtCurveCounter.Location = new System.Drawing.Point(143, 17);
            this.txtCurveCounter.Name = "txtCurveCounter";
            this.txtCurveCounter.ReadOnly = true;
            this.txtCurveCounter.Size = new System.Drawing.Size(121, 20);
            this.txtCurveCounter.TabIndex = 3;
            // 
            // lblCounter
            // 
            this.lblCounter.Location = new System.Drawing.Point(7, 20);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(130, 13);
            this.lblCounter.TabIndex = 2;
            this.lblCounter.Text = "Counter:";
            // 
            // pnlPowerGraph
            // 
            this.pnlPowerGraph.Controls.Add(this.panel1);
            this.pnlPowerGraph.Controls.Add(this.button1);
            this.pnlPowerGraph.Controls.Add(this.txtComment);
            this.pnlPowerGraph.Controls.Add(this.lblPrintSingle);
            this.pnlPowerGraph.Controls.Add(this.lblComment);
            this.pnlPowerGraph.Location = new System.Drawing.Point(8, 6);
            this.pnlPowerGraph.Name = "pnlPowerGraph";
            this.pnlPowerGraph.Size = new System.Drawing.Size(829, 236);
            this.pnlPowerGraph.TabIndex = 1;
            this.pnlPowerGraph.TabStop = false;
            this.pnlPowerGraph.Text = "Power Graph";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.zedGraphControl1);
            this.panel1.Location = new System.Drawing.Point(10, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(813, 187);
            this.panel1.TabIndex = 8;
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zedGraphControl1.IsAntiAlias = true;
            this.zedGraphControl1.IsEnableHPan = false;
            this.zedGraphControl1.IsEnableHZoom = false;
            this.zedGraphControl1.IsEnableVPan = false;
            this.zedGraphControl1.IsEnableVZoom = false;
            this.zedGraphControl1.IsShowContextMenu = false;
            this.zedGraphControl1.Location = new System.Drawing.Point(-1, -1);
            this.zedGraphControl1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0;
            this.zedGraphControl1.ScrollMaxX = 0;
            this.zedGraphControl1.ScrollMaxY = 0;
            this.zedGraphControl1.ScrollMaxY2 = 0;
            this.zedGraphControl1.ScrollMinX = 0;
            this.zedGraphControl1.ScrollMinY = 0;
            this.zedGraphControl1.ScrollMinY2 = 0;
            this.zedGraphControl1.Size = new System.Drawing.Size(814, 189);
            this.zedGraphControl1.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(66, 207);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(143, 209);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(445, 20);
            this.txtComment.TabIndex = 6;
            // 
            // lblPrintSingle
            // 
            this.lblPrintSingle.Location = new System.Drawing.Point(594, 207);
            this.lblPrintSingle.Name = "lblPrintSingle";
            this.lblPrintSingle.Size = new System.Drawing.Size(96, 23);
            this.lblPrintSingle.TabIndex = 3;
            this.lblPrintSingle.Text = "Print Single";
            this.lblPrintSingle.UseVisualStyleBackColor = true;
            this.lblPrintSingle.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(6, 212);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(54, 13);
            this.lblComment.TabIndex = 1;
            this.lblComment.Text = "Comment:";
            this.lblComment.Click += new System.EventHandler(this.lblComment_Click);
            // 
            // tabParameter
            // 
            this.tabParameter.Controls.Add(this.pnlControl);
            this.tabParameter.Controls.Add(this.pnlSingleParam);
            this.tabParameter.Location = new System.Drawing.Point(4, 22);
            this.tabParameter.Name = "tabParameter";
            this.tabParameter.Size = new System.Drawing.Size(843, 438);
            this.tabParameter.TabIndex = 2;
            this.tabParameter.Text = "Parameter";
            this.tabParameter.UseVisualStyleBackColor = true;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.btnReadValFile);
            this.pnlControl.Controls.Add(this.btnSaveValFile);
            this.pnlControl.Controls.Add(this.btnSaveVal);
            this.pnlControl.Controls.Add(this.btnReadVal);
            this.pnlControl.Location = new System.Drawing.Point(603, 4);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(232, 140);
            this.pnlControl.TabIndex = 1;
            this.pnlControl.TabStop = false;
            this.pnlControl.Text = "Control";
            // 
            // btnReadValFile
            // 
            this.btnReadValFile.Location = new System.Drawing.Point(6, 107);
            this.btnReadValFile.Name = "btnReadValFile";
            this.btnReadValFile.Size = new System.Drawing.Size(220, 23);
            this.btnReadValFile.TabIndex = 4;
            this.btnReadValFile.Text = "Read values from file";
            this.btnReadValFile.UseVisualStyleBackColor = true;
            this.btnReadValFile.Click += new System.EventHandler(this.btnReadValFile_Click);
            // 
            // btnSaveValFile
            // 
            this.btnSaveValFile.Location = new System.Drawing.Point(6, 78);
            this.btnSaveValFile.Name = "btnSaveValFile";
            this.btnSaveValFile.Size = new System.Drawing.Size(220, 23);
            this.btnSaveValFile.TabIndex = 2;
            this.btnSaveValFile.Text = "Save values to file";
            this.btnSaveValFile.UseVisualStyleBackColor = true;
            this.btnSaveValFile.Click += new System.EventHandler(this.btnSaveValFile_Click);
            // 
            // btnSaveVal
            // 
            this.btnSaveVal.Location = new System.Drawing.Point(6, 49);
            this.btnSaveVal.Name = "btnSaveVal";
            this.btnSaveVal.Size = new System.Drawing.Size(220, 23);
            this.btnSaveVal.TabIndex = 1;
            this.btnSaveVal.Text = "Save values to device";
            this.btnSaveVal.UseVisualStyleBackColor = true;
            this.btnSaveVal.Click += new System.EventHandler(this.btnSaveVal_Click);
            // 
            // btnReadVal
            // 
            this.btnReadVal.Location = new System.Drawing.Point(6, 20);
            this.btnReadVal.Name = "btnReadVal";
            this.btnReadVal.Size = new System.Drawing.Size(220, 23);
            this.btnReadVal.TabIndex = 0;
            this.btnReadVal.Text = "Read values from device";
            this.btnReadVal.UseVisualStyleBackColor = true;
            this.btnReadVal.Click += new System.EventHandler(this.btnReadVal_Click);
            // 
            // pnlSingleParam
            // 
            this.pnlSingleParam.Controls.Add(this.numDeriveLow);
            this.pnlSingleParam.Controls.Add(this.lblPressureDerivL);
            this.pnlSingleParam.Controls.Add(this.numDeriveHigh);
            this.pnlSingleParam.Controls.Add(this.lblPressureDerivH);
            this.pnlSingleParam.Controls.Add(this.checkBox1);
            this.pnlSingleParam.Controls.Add(this.numServoOverrunTime);
            this.pnlSingleParam.Controls.Add(this.lblServoOverrun);
            this.pnlSingleParam.Controls.Add(this.numCurrent_Limit);
            this.pnlSingleParam.Controls.Add(this.lblMaxOpCurr);
            this.pnlSingleParam.Controls.Add(this.numPressure);
            this.pnlSingleParam.Controls.Add(this.dtServiceDate);
            this.pnlSingleParam.Controls.Add(this.numServiceLimit);
            this.pnlSingleParam.Controls.Add(this.numericUpDown16);
            this.pnlSingleParam.Controls.Add(this.numDS1000Bar);
            this.pnlSingleParam.Controls.Add(this.numDS0Bar);
            this.pnlSingleParam.Controls.Add(this.label52);
            this.pnlSingleParam.Controls.Add(this.numPressureLimitH);
            this.pnlSingleParam.Controls.Add(this.lblMaxPressure);
            this.pnlSingleParam.Controls.Add(this.numPressureLimitL);
            this.pnlSingleParam.Controls.Add(this.lblMinPressure);
            this.pnlSingleParam.Controls.Add(this.numPowerOffTime);
            this.pnlSingleParam.Controls.Add(this.lblStandby);
            this.pnlSingleParam.Controls.Add(this.numMaxAWY);
            this.pnlSingleParam.Controls.Add(this.label47);
            this.pnlSingleParam.Controls.Add(this.numMaxAWG);
            this.pnlSingleParam.Controls.Add(this.label46);
            this.pnlSingleParam.Controls.Add(this.numMinAWG);
            this.pnlSingleParam.Controls.Add(this.label45);
            this.pnlSingleParam.Controls.Add(this.numMinAWY);
            this.pnlSingleParam.Controls.Add(this.label44);
            this.pnlSingleParam.Controls.Add(this.numMinAW);
            this.pnlSingleParam.Controls.Add(this.label39);
            this.pnlSingleParam.Controls.Add(this.numTemperatureLimitMax);
            this.pnlSingleParam.Controls.Add(this.lblOpTempMax);
            this.pnlSingleParam.Controls.Add(this.numTemperatureLimitMin);
            this.pnlSingleParam.Controls.Add(this.lblOpTempMin);
            this.pnlSingleParam.Controls.Add(this.lblSevice);
            this.pnlSingleParam.Controls.Add(this.lblServiceInterval);
            this.pnlSingleParam.Controls.Add(this.numLimitVoltage);
            this.pnlSingleParam.Controls.Add(this.lblUBatMin);
            this.pnlSingleParam.Controls.Add(this.numWarningVoltage);
            this.pnlSingleParam.Controls.Add(this.lblUBatWarning);
            this.pnlSingleParam.Controls.Add(this.numMaxOperatingTime);
            this.pnlSingleParam.Controls.Add(this.lblMaxPress);
            this.pnlSingleParam.Controls.Add(this.textBox30);
            this.pnlSingleParam.Controls.Add(this.lblIdentifier);
            this.pnlSingleParam.Location = new System.Drawing.Point(9, 4);
            this.pnlSingleParam.Name = "pnlSingleParam";
            this.pnlSingleParam.Size = new System.Drawing.Size(588, 455);
            this.pnlSingleParam.TabIndex = 0;
            this.pnlSingleParam.TabStop = false;
            this.pnlSingleParam.Text = "Single parameters:";
            // 
            // numDeriveLow
            // 
            this.numDeriveLow.Location = new System.Drawing.Point(439, 189);
            this.numDeriveLow.Name = "numDeriveLow";
            this.numDeriveLow.Size = new System.Drawing.Size(143, 20);
            this.numDeriveLow.TabIndex = 61;
            // 
            // lblPressureDerivL
            // 
            this.lblPressureDerivL.Location = new System.Drawing.Point(303, 191);
            this.lblPressureDerivL.Name = "lblPressureDerivL";
            this.lblPressureDerivL.Size = new System.Drawing.Size(130, 13);
            this.lblPressureDerivL.TabIndex = 60;
            this.lblPressureDerivL.Text = "Pressure Derivation Low";
            // 
            // numDeriveHigh
            // 
            this.numDeriveHigh.Increment = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.numDeriveHigh.Location = new System.Drawing.Point(439, 163);
            this.numDeriveHigh.Name = "numDeriveHigh";
            this.numDeriveHigh.Size = new System.Drawing.Size(143, 20);
            this.numDeriveHigh.TabIndex = 59;
            // 
            // lblPressureDerivH
            // 
            this.lblPressureDerivH.Location = new System.Drawing.Point(303, 165);
            this.lblPressureDerivH.Name = "lblPressureDerivH";
            this.lblPressureDerivH.Size = new System.Drawing.Size(130, 13);
            this.lblPressureDerivH.TabIndex = 58;
            this.lblPressureDerivH.Text = "Pressure Derivation High";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(142, 227);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 57;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // numServoOverrunTime
            // 
            this.numServoOverrunTime.Location = new System.Drawing.Point(439, 241);
            this.numServoOverrunTime.Maximum = new decimal(new int[] {
                5000,
                0,
                0,
                0});
            this.numServoOverrunTime.Name = "numServoOverrunTime";
            this.numServoOverrunTime.Size = new System.Drawing.Size(143, 20);
            this.numServoOverrunTime.TabIndex = 56;
            // 
            // lblServoOverrun
            // 
            this.lblServoOverrun.Location = new System.Drawing.Point(303, 243);
            this.lblServoOverrun.Name = "lblServoOverrun";
            this.lblServoOverrun.Size = new System.Drawing.Size(130, 13);
            this.lblServoOverrun.TabIndex = 55;
            this.lblServoOverrun.Text = "Servo overrun time [ms]";
            // 
            // numCurrent_Limit
            // 
            this.numCurrent_Limit.DecimalPlaces = 1;
            this.numCurrent_Limit.Increment = new decimal(new int[] {
                1,
                0,
                0,
                65536});
            this.numCurrent_Limit.Location = new System.Drawing.Point(439, 215);
            this.numCurrent_Limit.Maximum = new decimal(new int[] {
                60,
                0,
                0,
                0});
            this.numCurrent_Limit.Name = "numCurrent_Limit";
            this.numCurrent_Limit.Size = new System.Drawing.Size(143, 20);
            this.numCurrent_Limit.TabIndex = 54;
            // 
            // lblMaxOpCurr
            // 
            this.lblMaxOpCurr.Location = new System.Drawing.Point(303, 217);
            this.lblMaxOpCurr.Name = "lblMaxOpCurr";
            this.lblMaxOpCurr.Size = new System.Drawing.Size(130, 13);
            this.lblMaxOpCurr.TabIndex = 53;
            this.lblMaxOpCurr.Text = "Max Operating Current [A]";
            // 
            // numPressure
            // 
            this.numPressure.Location = new System.Drawing.Point(439, 85);
            this.numPressure.Maximum = new decimal(new int[] {
                710,
                0,
                0,
                0});
            this.numPressure.Name = "numPressure";
            this.numPressure.Size = new System.Drawing.Size(143, 20);
            this.numPressure.TabIndex = 52;
            // 
            // dtServiceDate
            // 
            this.dtServiceDate.CustomFormat = "ddd dd.MMM yyyy";
            this.dtServiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtServiceDate.Location = new System.Drawing.Point(158, 224);
            this.dtServiceDate.Name = "dtServiceDate";
            this.dtServiceDate.Size = new System.Drawing.Size(127, 20);
            this.dtServiceDate.TabIndex = 50;
            // 
            // numServiceLimit
            // 
            this.numServiceLimit.Location = new System.Drawing.Point(142, 199);
            this.numServiceLimit.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
            this.numServiceLimit.Name = "numServiceLimit";
            this.numServiceLimit.Size = new System.Drawing.Size(143, 20);
            this.numServiceLimit.TabIndex = 49;
            // 
            // numericUpDown16
            // 
            this.numericUpDown16.Location = new System.Drawing.Point(304, 464);
            this.numericUpDown16.Name = "numericUpDown16";
            this.numericUpDown16.Size = new System.Drawing.Size(143, 20);
            this.numericUpDown16.TabIndex = 48;
            this.numericUpDown16.Visible = false;
            // 
            // numDS1000Bar
            // 
            this.numDS1000Bar.Location = new System.Drawing.Point(168, 466);
            this.numDS1000Bar.Name = "numDS1000Bar";
            this.numDS1000Bar.Size = new System.Drawing.Size(130, 13);
            this.numDS1000Bar.TabIndex = 47;
            this.numDS1000Bar.Text = "DS 1000 bar [cnt]";
            this.numDS1000Bar.Visible = false;
            // 
            // numDS0Bar
            // 
            this.numDS0Bar.Location = new System.Drawing.Point(304, 438);
            this.numDS0Bar.Name = "numDS0Bar";
            this.numDS0Bar.Size = new System.Drawing.Size(143, 20);
            this.numDS0Bar.TabIndex = 46;
            this.numDS0Bar.Visible = false;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(168, 440);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(130, 13);
            this.label52.TabIndex = 45;
            this.label52.Text = "DS 0 bar [cnt]";
            this.label52.Visible = false;
            // 
            // numPressureLimitH
            // 
            this.numPressureLimitH.Enabled = false;
            this.numPressureLimitH.Location = new System.Drawing.Point(439, 137);
            this.numPressureLimitH.Maximum = new decimal(new int[] {
                1000,
                0,
                0,
                0});
            this.numPressureLimitH.Name = "numPressureLimitH";
            this.numPressureLimitH.Size = new System.Drawing.Size(143, 20);
            this.numPressureLimitH.TabIndex = 44;
            // 
            // lblMaxPressure
            // 
            this.lblMaxPressure.Location = new System.Drawing.Point(303, 139);
            this.lblMaxPressure.Name = "lblMaxPressure";
            this.lblMaxPressure.Size = new System.Drawing.Size(130, 13);
            this.lblMaxPressure.TabIndex = 43;
            this.lblMaxPressure.Text = "Max. pressure";
            // 
            // numPressureLimitL
            // 
            this.numPressureLimitL.Enabled = false;
            this.numPressureLimitL.Location = new System.Drawing.Point(439, 111);
            this.numPressureLimitL.Maximum = new decimal(new int[] {
                1000,
                0,
                0,
                0});
            this.numPressureLimitL.Name = "numPressureLimitL";
            this.numPressureLimitL.Size = new System.Drawing.Size(143, 20);
            this.numPressureLimitL.TabIndex = 42;
            // 
            // lblMinPressure
            // 
            this.lblMinPressure.Location = new System.Drawing.Point(303, 113);
            this.lblMinPressure.Name = "lblMinPressure";
            this.lblMinPressure.Size = new System.Drawing.Size(130, 13);
            this.lblMinPressure.TabIndex = 41;
            this.lblMinPressure.Text = "Min. pressure";
            // 
            // numPowerOffTime
            // 
            this.numPowerOffTime.Location = new System.Drawing.Point(439, 49);
            this.numPowerOffTime.Maximum = new decimal(new int[] {
                65535,
                0,
                0,
                0});
            this.numPowerOffTime.Minimum = new decimal(new int[] {
                10,
                0,
                0,
                0});
            this.numPowerOffTime.Name = "numPowerOffTime";
            this.numPowerOffTime.Size = new System.Drawing.Size(143, 20);
            this.numPowerOffTime.TabIndex = 40;
            this.numPowerOffTime.Value = new decimal(new int[] {
                10,
                0,
                0,
                0});
            // 
            // lblStandby
            // 
            this.lblStandby.Location = new System.Drawing.Point(301, 54);
            this.lblStandby.Name = "lblStandby";
            this.lblStandby.Size = new System.Drawing.Size(130, 13);
            this.lblStandby.TabIndex = 39;
            this.lblStandby.Text = "Delay standby [s]";
            // 
            // numMaxAWY
            // 
            this.numMaxAWY.Enabled = false;
            this.numMaxAWY.Location = new System.Drawing.Point(190, 431);
            this.numMaxAWY.Name = "numMaxAWY";
            this.numMaxAWY.Size = new System.Drawing.Size(143, 20);
            this.numMaxAWY.TabIndex = 38;
            this.numMaxAWY.Visible = false;
            // 
            // label47
            // 
            this.label47.Enabled = false;
            this.label47.Location = new System.Drawing.Point(54, 433);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(130, 13);
            this.label47.TabIndex = 37;
            this.label47.Text = "Max. AW yellow [%]";
            this.label47.Visible = false;
            // 
            // numMaxAWG
            // 
            this.numMaxAWG.Enabled = false;
            this.numMaxAWG.Location = new System.Drawing.Point(190, 405);
            this.numMaxAWG.Name = "numMaxAWG";
            this.numMaxAWG.Size = new System.Drawing.Size(143, 20);
            this.numMaxAWG.TabIndex = 36;
            this.numMaxAWG.Visible = false;
            // 
            // label46
            // 
            this.label46.Enabled = false;
            this.label46.Location = new System.Drawing.Point(54, 407);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(130, 13);
            this.label46.TabIndex = 35;
            this.label46.Text = "Max. AW green [%]";
            this.label46.Visible = false;
            // 
            // numMinAWG
            // 
            this.numMinAWG.Enabled = false;
            this.numMinAWG.Location = new System.Drawing.Point(190, 379);
            this.numMinAWG.Name = "numMinAWG";
            this.numMinAWG.Size = new System.Drawing.Size(143, 20);
            this.numMinAWG.TabIndex = 34;
            this.numMinAWG.Visible = false;
            // 
            // label45
            // 
            this.label45.Enabled = false;
            this.label45.Location = new System.Drawing.Point(54, 381);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(130, 13);
            this.label45.TabIndex = 33;
            this.label45.Text = "Min. AW green [%]";
            this.label45.Visible = false;
            // 
            // numMinAWY
            // 
            this.numMinAWY.Enabled = false;
            this.numMinAWY.Location = new System.Drawing.Point(190, 353);
            this.numMinAWY.Name = "numMinAWY";
            this.numMinAWY.Size = new System.Drawing.Size(143, 20);
            this.numMinAWY.TabIndex = 32;
            this.numMinAWY.Visible = false;
            // 
            // label44
            // 
            this.label44.Enabled = false;
            this.label44.Location = new System.Drawing.Point(54, 355);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(130, 13);
            this.label44.TabIndex = 31;
            this.label44.Text = "Min. AW yellow [%]";
            this.label44.Visible = false;
            // 
            // numMinAW
            // 
            this.numMinAW.Enabled = false;
            this.numMinAW.Location = new System.Drawing.Point(190, 327);
            this.numMinAW.Name = "numMinAW";
            this.numMinAW.Size = new System.Drawing.Size(143, 20);
            this.numMinAW.TabIndex = 30;
            this.numMinAW.Visible = false;
            // 
            // label39
            // 
            this.label39.Enabled = false;
            this.label39.Location = new System.Drawing.Point(54, 329);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(130, 13);
            this.label39.TabIndex = 29;
            this.label39.Text = "Min. AW [%]";
            this.label39.Visible = false;
            // 
            // numTemperatureLimitMax
            // 
            this.numTemperatureLimitMax.Location = new System.Drawing.Point(142, 163);
            this.numTemperatureLimitMax.Minimum = new decimal(new int[] {
                20,
                0,
                0,
                -2147483648});
            this.numTemperatureLimitMax.Name = "numTemperatureLimitMax";
            this.numTemperatureLimitMax.Size = new System.Drawing.Size(143, 20);
            this.numTemperatureLimitMax.TabIndex = 28;
            // 
            // lblOpTempMax
            // 
            this.lblOpTempMax.Location = new System.Drawing.Point(6, 165);
            this.lblOpTempMax.Name = "lblOpTempMax";
            this.lblOpTempMax.Size = new System.Drawing.Size(130, 13);
            this.lblOpTempMax.TabIndex = 27;
            this.lblOpTempMax.Text = "Max. operating temp. (°C)";
            // 
            // numTemperatureLimitMin
            // 
            this.numTemperatureLimitMin.Location = new System.Drawing.Point(142, 137);
            this.numTemperatureLimitMin.Minimum = new decimal(new int[] {
                20,
                0,
                0,
                -2147483648});
            this.numTemperatureLimitMin.Name = "numTemperatureLimitMin";
            this.numTemperatureLimitMin.Size = new System.Drawing.Size(143, 20);
            this.numTemperatureLimitMin.TabIndex = 26;
            // 
            // lblOpTempMin
            // 
            this.lblOpTempMin.Location = new System.Drawing.Point(6, 139);
            this.lblOpTempMin.Name = "lblOpTempMin";
            this.lblOpTempMin.Size = new System.Drawing.Size(130, 13);
            this.lblOpTempMin.TabIndex = 25;
            this.lblOpTempMin.Text = "Min. operating temp. (°C)";
            // 
            // lblSevice
            // 
            this.lblSevice.Location = new System.Drawing.Point(6, 227);
            this.lblSevice.Name = "lblSevice";
            this.lblSevice.Size = new System.Drawing.Size(130, 13);
            this.lblSevice.TabIndex = 23;
            this.lblSevice.Text = "Service";
            // 
            // lblServiceInterval
            // 
            this.lblServiceInterval.Location = new System.Drawing.Point(6, 201);
            this.lblServiceInterval.Name = "lblServiceInterval";
            this.lblServiceInterval.Size = new System.Drawing.Size(130, 13);
            this.lblServiceInterval.TabIndex = 21;
            this.lblServiceInterval.Text = "Service Interval";
            // 
            // numLimitVoltage
            // 
            this.numLimitVoltage.DecimalPlaces = 1;
            this.numLimitVoltage.Increment = new decimal(new int[] {
                1,
                0,
                0,
                65536});
            this.numLimitVoltage.Location = new System.Drawing.Point(142, 111);
            this.numLimitVoltage.Maximum = new decimal(new int[] {
                18,
                0,
                0,
                0});
            this.numLimitVoltage.Name = "numLimitVoltage";
            this.numLimitVoltage.Size = new System.Drawing.Size(143, 20);
            this.numLimitVoltage.TabIndex = 14;
            // 
            // lblUBatMin
            // 
            this.lblUBatMin.Location = new System.Drawing.Point(6, 113);
            this.lblUBatMin.Name = "lblUBatMin";
            this.lblUBatMin.Size = new System.Drawing.Size(130, 13);
            this.lblUBatMin.TabIndex = 13;
            this.lblUBatMin.Text = "UBat minimum [V]";
            // 
            // numWarningVoltage
            // 
            this.numWarningVoltage.DecimalPlaces = 1;
            this.numWarningVoltage.Increment = new decimal(new int[] {
                1,
                0,
                0,
                65536});
            this.numWarningVoltage.Location = new System.Drawing.Point(142, 85);
            this.numWarningVoltage.Maximum = new decimal(new int[] {
                18,
                0,
                0,
                0});
            this.numWarningVoltage.Name = "numWarningVoltage";
            this.numWarningVoltage.Size = new System.Drawing.Size(143, 20);
            this.numWarningVoltage.TabIndex = 12;
            // 
            // lblUBatWarning
            // 
            this.lblUBatWarning.Location = new System.Drawing.Point(6, 87);
            this.lblUBatWarning.Name = "lblUBatWarning";
            this.lblUBatWarning.Size = new System.Drawing.Size(130, 13);
            this.lblUBatWarning.TabIndex = 11;
            this.lblUBatWarning.Text = "UBat Warning [V]";
            // 
            // numMaxOperatingTime
            // 
            this.numMaxOperatingTime.Location = new System.Drawing.Point(142, 49);
            this.numMaxOperatingTime.Maximum = new decimal(new int[] {
                65,
                0,
                0,
                0});
            this.numMaxOperatingTime.Name = "numMaxOperatingTime";
            this.numMaxOperatingTime.Size = new System.Drawing.Size(143, 20);
            this.numMaxOperatingTime.TabIndex = 10;
            // 
            // lblMaxPress
            // 
            this.lblMaxPress.Location = new System.Drawing.Point(6, 51);
            this.lblMaxPress.Name = "lblMaxPress";
            this.lblMaxPress.Size = new System.Drawing.Size(130, 13);
            this.lblMaxPress.TabIndex = 8;
            this.lblMaxPress.Text = "Max. pressure time [s]";
            // 
            // textBox30
            // 
            this.textBox30.Location = new System.Drawing.Point(142, 22);
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(143, 20);
            this.textBox30.TabIndex = 7;
            this.textBox30.Visible = false;
            // 
            // lblIdentifier
            // 
            this.lblIdentifier.Location = new System.Drawing.Point(6, 25);
            this.lblIdentifier.Name = "lblIdentifier";
            this.lblIdentifier.Size = new System.Drawing.Size(130, 13);
            this.lblIdentifier.TabIndex = 6;
            this.lblIdentifier.Text = "Identifier";
            this.lblIdentifier.Visible = false;
            // 
            // tabService
            // 
            this.tabService.Controls.Add(this.pnlProducer);
            this.tabService.Controls.Add(this.pnlService);
            this.tabService.Location = new System.Drawing.Point(4, 22);
            this.tabService.Name = "tabService";
            this.tabService.Padding = new System.Windows.Forms.Padding(3);
            this.tabService.Size = new System.Drawing.Size(843, 438);
            this.tabService.TabIndex = 1;
            this.tabService.Text = "Service";
            this.tabService.UseVisualStyleBackColor = true;
            // 
            // pnlProducer
            // 
            this.pnlProducer.Controls.Add(this.textBox29);
            this.pnlProducer.Controls.Add(this.lblBootlogoFormat);
            this.pnlProducer.Controls.Add(this.textBox26);
            this.pnlProducer.Controls.Add(this.button16);
            this.pnlProducer.Controls.Add(this.btnSetBootlogo);
            this.pnlProducer.Controls.Add(this.datGuarantee);
            this.pnlProducer.Controls.Add(this.txtOperatingCounter2);
            this.pnlProducer.Controls.Add(this.lblPressingCycles2);
            this.pnlProducer.Controls.Add(this.txtOperatingTime2);
            this.pnlProducer.Controls.Add(this.lblOperatingHours);
            this.pnlProducer.Controls.Add(this.lblGuarantee2);
            this.pnlProducer.Controls.Add(this.btnDelPressingCycles);
            this.pnlProducer.Controls.Add(this.btnDelOpHours);
            this.pnlProducer.Controls.Add(this.btnSetGuarantee);
            this.pnlProducer.Controls.Add(this.btnResetGuarantee);
            this.pnlProducer.Location = new System.Drawing.Point(439, 6);
            this.pnlProducer.Name = "pnlProducer";
            this.pnlProducer.Size = new System.Drawing.Size(396, 450);
            this.pnlProducer.TabIndex = 1;
            this.pnlProducer.TabStop = false;
            this.pnlProducer.Text = "Producer";
            // 
            // textBox29
            // 
            this.textBox29.Location = new System.Drawing.Point(241, 297);
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(149, 20);
            this.textBox29.TabIndex = 30;
            this.textBox29.Visible = false;
            // 
            // lblBootlogoFormat
            // 
            this.lblBootlogoFormat.Location = new System.Drawing.Point(134, 300);
            this.lblBootlogoFormat.Name = "lblBootlogoFormat";
            this.lblBootlogoFormat.Size = new System.Drawing.Size(130, 13);
            this.lblBootlogoFormat.TabIndex = 29;
            this.lblBootlogoFormat.Text = "Format:";
            this.lblBootlogoFormat.Visible = false;
            // 
            // textBox26
            // 
            this.textBox26.Location = new System.Drawing.Point(137, 270);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(220, 20);
            this.textBox26.TabIndex = 28;
            this.textBox26.Visible = false;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(363, 268);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(27, 23);
            this.button16.TabIndex = 27;
            this.button16.Text = "...";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Visible = false;
            // 
            // btnSetBootlogo
            // 
            this.btnSetBootlogo.Location = new System.Drawing.Point(9, 270);
            this.btnSetBootlogo.Name = "btnSetBootlogo";
            this.btnSetBootlogo.Size = new System.Drawing.Size(122, 44);
            this.btnSetBootlogo.TabIndex = 26;
            this.btnSetBootlogo.Text = "Set Bootlogo";
            this.btnSetBootlogo.UseVisualStyleBackColor = true;
            this.btnSetBootlogo.Visible = false;
            // 
            // datGuarantee
            // 
            this.datGuarantee.CustomFormat = "ddd dd.MMM yyyy";
            this.datGuarantee.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datGuarantee.Location = new System.Drawing.Point(241, 84);
            this.datGuarantee.Name = "datGuarantee";
            this.datGuarantee.Size = new System.Drawing.Size(149, 20);
            this.datGuarantee.TabIndex = 25;
            // 
            // txtOperatingCounter2
            // 
            this.txtOperatingCounter2.Location = new System.Drawing.Point(241, 183);
            this.txtOperatingCounter2.Name = "txtOperatingCounter2";
            this.txtOperatingCounter2.Size = new System.Drawing.Size(149, 20);
            this.txtOperatingCounter2.TabIndex = 24;
            // 
            // lblPressingCycles2
            // 
            this.lblPressingCycles2.Location = new System.Drawing.Point(134, 186);
            this.lblPressingCycles2.Name = "lblPressingCycles2";
            this.lblPressingCycles2.Size = new System.Drawing.Size(130, 13);
            this.lblPressingCycles2.TabIndex = 23;
            this.lblPressingCycles2.Text = "Pressing cycles:";
            // 
            // txtOperatingTime2
            // 
            this.txtOperatingTime2.Location = new System.Drawing.Point(241, 133);
            this.txtOperatingTime2.Name = "txtOperatingTime2";
            this.txtOperatingTime2.Size = new System.Drawing.Size(149, 20);
            this.txtOperatingTime2.TabIndex = 22;
            // 
            // lblOperatingHours
            // 
            this.lblOperatingHours.Location = new System.Drawing.Point(134, 136);
            this.lblOperatingHours.Name = "lblOperatingHours";
            this.lblOperatingHours.Size = new System.Drawing.Size(130, 13);
            this.lblOperatingHours.TabIndex = 21;
            this.lblOperatingHours.Text = "Operating hours:";
            // 
            // lblGuarantee2
            // 
            this.lblGuarantee2.Location = new System.Drawing.Point(134, 86);
            this.lblGuarantee2.Name = "lblGuarantee2";
            this.lblGuarantee2.Size = new System.Drawing.Size(130, 13);
            this.lblGuarantee2.TabIndex = 19;
            this.lblGuarantee2.Text = "Guarantee date:";
            // 
            // btnDelPressingCycles
            // 
            this.btnDelPressingCycles.Location = new System.Drawing.Point(6, 170);
            this.btnDelPressingCycles.Name = "btnDelPressingCycles";
            this.btnDelPressingCycles.Size = new System.Drawing.Size(122, 44);
            this.btnDelPressingCycles.TabIndex = 4;
            this.btnDelPressingCycles.Text = "Delete pressing cycles";
            this.btnDelPressingCycles.UseVisualStyleBackColor = true;
            this.btnDelPressingCycles.Click += new System.EventHandler(this.btnDelPressingCycles_Click);
            // 
            // btnDelOpHours
            // 
            this.btnDelOpHours.Location = new System.Drawing.Point(6, 120);
            this.btnDelOpHours.Name = "btnDelOpHours";
            this.btnDelOpHours.Size = new System.Drawing.Size(122, 44);
            this.btnDelOpHours.TabIndex = 3;
            this.btnDelOpHours.Text = "Delete operating hours";
            this.btnDelOpHours.UseVisualStyleBackColor = true;
            this.btnDelOpHours.Click += new System.EventHandler(this.btnDelOpHours_Click);
            // 
            // btnSetGuarantee
            // 
            this.btnSetGuarantee.Location = new System.Drawing.Point(6, 70);
            this.btnSetGuarantee.Name = "btnSetGuarantee";
            this.btnSetGuarantee.Size = new System.Drawing.Size(122, 44);
            this.btnSetGuarantee.TabIndex = 2;
            this.btnSetGuarantee.Text = "Set guarantee";
            this.btnSetGuarantee.UseVisualStyleBackColor = true;
            this.btnSetGuarantee.Click += new System.EventHandler(this.btnSetGuarantee_Click);
            // 
            // btnResetGuarantee
            // 
            this.btnResetGuarantee.Location = new System.Drawing.Point(6, 20);
            this.btnResetGuarantee.Name = "btnResetGuarantee";
            this.btnResetGuarantee.Size = new System.Drawing.Size(122, 44);
            this.btnResetGuarantee.TabIndex = 1;
            this.btnResetGuarantee.Text = "Guarantee reset";
            this.btnResetGuarantee.UseVisualStyleBackColor = true;
            this.btnResetGuarantee.Click += new System.EventHandler(this.btnResetGuarantee_Click);
            // 
            // pnlService
            // 
            this.pnlService.Controls.Add(this.txtParameterFile);
            this.pnlService.Controls.Add(this.button2);
            this.pnlService.Controls.Add(this.chkDelOpHours);
            this.pnlService.Controls.Add(this.chkDelGuarantee);
            this.pnlService.Controls.Add(this.chkDelPressingCycles);
            this.pnlService.Controls.Add(this.chkDelServiceCounter);
            this.pnlService.Controls.Add(this.chkDateTime);
            this.pnlService.Controls.Add(this.lblSelect);
            this.pnlService.Controls.Add(this.btnTransferParam);
            this.pnlService.Controls.Add(this.txtSerial2);
            this.pnlService.Controls.Add(this.lblSerialNumber);
            this.pnlService.Controls.Add(this.txtOperatingCounter3);
            this.pnlService.Controls.Add(this.lblCounter3);
            this.pnlService.Controls.Add(this.btnSetSerial);
            this.pnlService.Controls.Add(this.btnServiceCounter);
            this.pnlService.Controls.Add(this.txtSystemDate2);
            this.pnlService.Controls.Add(this.pnlTime);
            this.pnlService.Controls.Add(this.btnDateTime);
            this.pnlService.Controls.Add(this.txtFirmware);
            this.pnlService.Controls.Add(this.lblFirmware2);
            this.pnlService.Controls.Add(this.btnFWUpdate);
            this.pnlService.Location = new System.Drawing.Point(6, 6);
            this.pnlService.Name = "pnlService";
            this.pnlService.Size = new System.Drawing.Size(427, 450);
            this.pnlService.TabIndex = 0;
            this.pnlService.TabStop = false;
            this.pnlService.Text = "Service";
            // 
            // txtParameterFile
            // 
            this.txtParameterFile.Location = new System.Drawing.Point(275, 237);
            this.txtParameterFile.Name = "txtParameterFile";
            this.txtParameterFile.Size = new System.Drawing.Size(109, 20);
            this.txtParameterFile.TabIndex = 29;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(390, 235);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(28, 23);
            this.button2.TabIndex = 28;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // chkDelOpHours
            // 
            this.chkDelOpHours.AutoSize = true;
            this.chkDelOpHours.Location = new System.Drawing.Point(275, 352);
            this.chkDelOpHours.Name = "chkDelOpHours";
            this.chkDelOpHours.Size = new System.Drawing.Size(133, 17);
            this.chkDelOpHours.TabIndex = 27;
            this.chkDelOpHours.Text = "Delete operating hours";
            this.chkDelOpHours.UseVisualStyleBackColor = true;
            // 
            // chkDelGuarantee
            // 
            this.chkDelGuarantee.AutoSize = true;
            this.chkDelGuarantee.Location = new System.Drawing.Point(275, 330);
            this.chkDelGuarantee.Name = "chkDelGuarantee";
            this.chkDelGuarantee.Size = new System.Drawing.Size(126, 17);
            this.chkDelGuarantee.TabIndex = 26;
            this.chkDelGuarantee.Text = "Delete guaratee date";
            this.chkDelGuarantee.UseVisualStyleBackColor = true;
            // 
            // chkDelPressingCycles
            // 
            this.chkDelPressingCycles.AutoSize = true;
            this.chkDelPressingCycles.Location = new System.Drawing.Point(275, 308);
            this.chkDelPressingCycles.Name = "chkDelPressingCycles";
            this.chkDelPressingCycles.Size = new System.Drawing.Size(132, 17);
            this.chkDelPressingCycles.TabIndex = 25;
            this.chkDelPressingCycles.Text = "Delete pressing cycles";
            this.chkDelPressingCycles.UseVisualStyleBackColor = true;
            // 
            // chkDelServiceCounter
            // 
            this.chkDelServiceCounter.AutoSize = true;
            this.chkDelServiceCounter.Location = new System.Drawing.Point(275, 286);
            this.chkDelServiceCounter.Name = "chkDelServiceCounter";
            this.chkDelServiceCounter.Size = new System.Drawing.Size(133, 17);
            this.chkDelServiceCounter.TabIndex = 24;
            this.chkDelServiceCounter.Text = "Delete service counter";
            this.chkDelServiceCounter.UseVisualStyleBackColor = true;
            // 
            // chkDateTime
            // 
            this.chkDateTime.AutoSize = true;
            this.chkDateTime.Location = new System.Drawing.Point(275, 264);
            this.chkDateTime.Name = "chkDateTime";
            this.chkDateTime.Size = new System.Drawing.Size(109, 17);
            this.chkDateTime.TabIndex = 22;
            this.chkDateTime.Text = "Set date and time";
            this.chkDateTime.UseVisualStyleBackColor = true;
            // 
            // lblSelect
            // 
            this.lblSelect.Location = new System.Drawing.Point(139, 240);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(130, 13);
            this.lblSelect.TabIndex = 20;
            this.lblSelect.Text = "Select:";
            // 
            // btnTransferParam
            // 
            this.btnTransferParam.Location = new System.Drawing.Point(7, 224);
            this.btnTransferParam.Name = "btnTransferParam";
            this.btnTransferParam.Size = new System.Drawing.Size(122, 44);
            this.btnTransferParam.TabIndex = 19;
            this.btnTransferParam.Text = "Transfer parameter";
            this.btnTransferParam.UseVisualStyleBackColor = true;
            this.btnTransferParam.Click += new System.EventHandler(this.btnTransferParam_Click);
            // 
            // txtSerial2
            // 
            this.txtSerial2.Location = new System.Drawing.Point(275, 187);
            this.txtSerial2.Name = "txtSerial2";
            this.txtSerial2.Size = new System.Drawing.Size(143, 20);
            this.txtSerial2.TabIndex = 18;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Location = new System.Drawing.Point(139, 190);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(130, 13);
            this.lblSerialNumber.TabIndex = 17;
            this.lblSerialNumber.Text = "Serial number:";
            // 
            // txtOperatingCounter3
            // 
            this.txtOperatingCounter3.Location = new System.Drawing.Point(275, 137);
            this.txtOperatingCounter3.Name = "txtOperatingCounter3";
            this.txtOperatingCounter3.Size = new System.Drawing.Size(143, 20);
            this.txtOperatingCounter3.TabIndex = 16;
            // 
            // lblCounter3
            // 
            this.lblCounter3.Location = new System.Drawing.Point(139, 140);
            this.lblCounter3.Name = "lblCounter3";
            this.lblCounter3.Size = new System.Drawing.Size(130, 13);
            this.lblCounter3.TabIndex = 15;
            this.lblCounter3.Text = "Counter value:";
            // 
            // btnSetSerial
            // 
            this.btnSetSerial.Location = new System.Drawing.Point(7, 174);
            this.btnSetSerial.Name = "btnSetSerial";
            this.btnSetSerial.Size = new System.Drawing.Size(122, 44);
            this.btnSetSerial.TabIndex = 14;
            this.btnSetSerial.Text = "Set serial number";
            this.btnSetSerial.UseVisualStyleBackColor = true;
            this.btnSetSerial.Click += new System.EventHandler(this.btnSetSerial_Click);
            // 
            // btnServiceCounter
            // 
            this.btnServiceCounter.Location = new System.Drawing.Point(7, 124);
            this.btnServiceCounter.Name = "btnServiceCounter";
            this.btnServiceCounter.Size = new System.Drawing.Size(122, 44);
            this.btnServiceCounter.TabIndex = 13;
            this.btnServiceCounter.Text = "Set service counter";
            this.btnServiceCounter.UseVisualStyleBackColor = true;
            this.btnServiceCounter.Click += new System.EventHandler(this.btnServiceCounter_Click);
            // 
            // txtSystemDate2
            // 
            this.txtSystemDate2.Location = new System.Drawing.Point(275, 87);
            this.txtSystemDate2.Name = "txtSystemDate2";
            this.txtSystemDate2.Size = new System.Drawing.Size(143, 20);
            this.txtSystemDate2.TabIndex = 12;
            // 
            // pnlTime
            // 
            this.pnlTime.Location = new System.Drawing.Point(139, 90);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(130, 13);
            this.pnlTime.TabIndex = 11;
            this.pnlTime.Text = "Current time on device:";
            // 
            // btnDateTime
            // 
            this.btnDateTime.Location = new System.Drawing.Point(7, 74);
            this.btnDateTime.Name = "btnDateTime";
            this.btnDateTime.Size = new System.Drawing.Size(122, 44);
            this.btnDateTime.TabIndex = 10;
            this.btnDateTime.Text = "Set date and time";
            this.btnDateTime.UseVisualStyleBackColor = true;
            this.btnDateTime.Click += new System.EventHandler(this.btnAdjustDate_Click);
            // 
            // txtFirmware
            // 
            this.txtFirmware.Location = new System.Drawing.Point(275, 34);
            this.txtFirmware.Name = "txtFirmware";
            this.txtFirmware.Size = new System.Drawing.Size(143, 20);
            this.txtFirmware.TabIndex = 7;
            // 
            // lblFirmware2
            // 
            this.lblFirmware2.Location = new System.Drawing.Point(139, 37);
            this.lblFirmware2.Name = "lblFirmware2";
            this.lblFirmware2.Size = new System.Drawing.Size(130, 13);
            this.lblFirmware2.TabIndex = 6;
            this.lblFirmware2.Text = "Firmware:";
            // 
            // btnFWUpdate
            // 
            this.btnFWUpdate.Location = new System.Drawing.Point(7, 20);
            this.btnFWUpdate.Name = "btnFWUpdate";
            this.btnFWUpdate.Size = new System.Drawing.Size(122, 44);
            this.btnFWUpdate.TabIndex = 0;
            this.btnFWUpdate.Text = "FW Update";
            this.btnFWUpdate.UseVisualStyleBackColor = true;
            this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
            // 
            // tabMaintenanceDiary
            // 
            this.tabMaintenanceDiary.Controls.Add(this.btnWriteMain);
            this.tabMaintenanceDiary.Controls.Add(this.textBox32);
            this.tabMaintenanceDiary.Location = new System.Drawing.Point(4, 22);
            this.tabMaintenanceDiary.Name = "tabMaintenanceDiary";
            this.tabMaintenanceDiary.Size = new System.Drawing.Size(843, 438);
            this.tabMaintenanceDiary.TabIndex = 4;
            this.tabMaintenanceDiary.Text = "Maintenance Diary";
            this.tabMaintenanceDiary.UseVisualStyleBackColor = true;
            // 
            // btnWriteMain
            // 
            this.btnWriteMain.Location = new System.Drawing.Point(17, 406);
            this.btnWriteMain.Name = "btnWriteMain";
            this.btnWriteMain.Size = new System.Drawing.Size(101, 28);
            this.btnWriteMain.TabIndex = 3;
            this.btnWriteMain.Text = "Safe";
            this.btnWriteMain.UseVisualStyleBackColor = true;
            this.btnWriteMain.Click += new System.EventHandler(this.btnWriteMain_Click);
            // 
            // textBox32
            // 
            this.textBox32.Location = new System.Drawing.Point(17, 13);
            this.textBox32.Multiline = true;
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new System.Drawing.Size(808, 388);
            this.textBox32.TabIndex = 2;
            // 
            // tabErrorProtocol
            // 
            this.tabErrorProtocol.Controls.Add(this.pnlFirmware);
            this.tabErrorProtocol.Location = new System.Drawing.Point(4, 22);
            this.tabErrorProtocol.Name = "tabErrorProtocol";
            this.tabErrorProtocol.Size = new System.Drawing.Size(843, 438);
            this.tabErrorProtocol.TabIndex = 5;
            this.tabErrorProtocol.Text = "Firmware";
            this.tabErrorProtocol.UseVisualStyleBackColor = true;
            // 
            // pnlFirmware
            // 
            this.pnlFirmware.Controls.Add(this.txtFirmware2);
            this.pnlFirmware.Controls.Add(this.lblFirmware);
            this.pnlFirmware.Controls.Add(this.btnFirmware);
            this.pnlFirmware.Location = new System.Drawing.Point(10, 11);
            this.pnlFirmware.Name = "pnlFirmware";
            this.pnlFirmware.Size = new System.Drawing.Size(825, 86);
            this.pnlFirmware.TabIndex = 5;
            this.pnlFirmware.TabStop = false;
            this.pnlFirmware.Text = "Firmware";
            // 
            // txtFirmware2
            // 
            this.txtFirmware2.Location = new System.Drawing.Point(283, 39);
            this.txtFirmware2.Name = "txtFirmware2";
            this.txtFirmware2.Size = new System.Drawing.Size(516, 20);
            this.txtFirmware2.TabIndex = 11;
            // 
            // lblFirmware
            // 
            this.lblFirmware.Location = new System.Drawing.Point(147, 42);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(130, 13);
            this.lblFirmware.TabIndex = 10;
            this.lblFirmware.Text = "Firmware:";
            // 
            // btnFirmware
            // 
            this.btnFirmware.Location = new System.Drawing.Point(17, 25);
            this.btnFirmware.Name = "btnFirmware";
            this.btnFirmware.Size = new System.Drawing.Size(122, 46);
            this.btnFirmware.TabIndex = 1;
            this.btnFirmware.Text = "FW Update";
            this.btnFirmware.UseVisualStyleBackColor = true;
            this.btnFirmware.Click += new System.EventHandler(this.btnFWUpdate_Click);
            // 
            // tabInformation
            // 
            this.tabInformation.Controls.Add(this.pnlManual);
            this.tabInformation.Location = new System.Drawing.Point(4, 22);
            this.tabInformation.Name = "tabInformation";
            this.tabInformation.Size = new System.Drawing.Size(843, 438);
            this.tabInformation.TabIndex = 6;
            this.tabInformation.Text = "Information";
            this.tabInformation.UseVisualStyleBackColor = true;
            // 
            // pnlManual
            // 
            this.pnlManual.Controls.Add(this.linkLabel2);
            this.pnlManual.Controls.Add(this.linkLabel1);
            this.pnlManual.Controls.Add(this.lblManual);
            this.pnlManual.Location = new System.Drawing.Point(8, 8);
            this.pnlManual.Name = "pnlManual";
            this.pnlManual.Size = new System.Drawing.Size(827, 427);
            this.pnlManual.TabIndex = 1;
            this.pnlManual.TabStop = false;
            this.pnlManual.Text = "Manual";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel2.Location = new System.Drawing.Point(12, 66);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(109, 13);
            this.linkLabel2.TabIndex = 2;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "User manual (Device)";
            this.linkLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkLabel2_MouseDown);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Location = new System.Drawing.Point(12, 37);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(117, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "User manual (Software)";
            this.linkLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkLabel1_MouseDown);
            // 
            // lblManual
            // 
            this.lblManual.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblManual.Location = new System.Drawing.Point(591, 0);
            this.lblManual.Name = "lblManual";
            this.lblManual.Size = new System.Drawing.Size(230, 15);
            this.lblManual.TabIndex = 0;
            this.lblManual.Text = "To open the manual Adobe reader is necessary";
            this.lblManual.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDesiredPressure
            // 
            this.lblDesiredPressure.Location = new System.Drawing.Point(280, 88);
            this.lblDesiredPressure.Name = "lblDesiredPressure";
            this.lblDesiredPressure.Size = new System.Drawing.Size(130, 13);
            this.lblDesiredPressure.TabIndex = 51;
            this.lblDesiredPressure.Text = "Desired Pressure";
            this.lblDesiredPressure.Visible = false;
            // 
            // pnlToolInfo
            // 
            this.pnlToolInfo.Controls.Add(this.numDesiredPressure);
            this.pnlToolInfo.Controls.Add(this.button3);
            this.pnlToolInfo.Controls.Add(this.txtFWVersion);
            this.pnlToolInfo.Controls.Add(this.lblFWVersion);
            this.pnlToolInfo.Controls.Add(this.btnAdjustDate);
            this.pnlToolInfo.Controls.Add(this.txtBatteryVolt);
            this.pnlToolInfo.Controls.Add(this.lblBatteryVolt);
            this.pnlToolInfo.Controls.Add(this.txtBoardTemp);
            this.pnlToolInfo.Controls.Add(this.lblChipTemperature);
            this.pnlToolInfo.Controls.Add(this.txtErrorReport);
            this.pnlToolInfo.Controls.Add(this.lblErrorReport);
            this.pnlToolInfo.Controls.Add(this.txtOperatingTime);
            this.pnlToolInfo.Controls.Add(this.lblDesiredPressure);
            this.pnlToolInfo.Controls.Add(this.lblRunningTime);
            this.pnlToolInfo.Controls.Add(this.txtOperatingCounter);
            this.pnlToolInfo.Controls.Add(this.lblPressingCycles);
            this.pnlToolInfo.Controls.Add(this.txtSystemDate);
            this.pnlToolInfo.Controls.Add(this.lblDate);
            this.pnlToolInfo.Controls.Add(this.txtService);
            this.pnlToolInfo.Controls.Add(this.lblService);
            this.pnlToolInfo.Controls.Add(this.txtGuarantee);
            this.pnlToolInfo.Controls.Add(this.lblGuarantee);
            this.pnlToolInfo.Controls.Add(this.txtSerial);
            this.pnlToolInfo.Controls.Add(this.lblSerial);
            this.pnlToolInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlToolInfo.Location = new System.Drawing.Point(4, 558);
            this.pnlToolInfo.Name = "pnlToolInfo";
            this.pnlToolInfo.Size = new System.Drawing.Size(843, 113);
            this.pnlToolInfo.TabIndex = 0;
            this.pnlToolInfo.TabStop = false;
            this.pnlToolInfo.Text = "Tool Information";
            // 
            // numDesiredPressure
            // 
            this.numDesiredPressure.Location = new System.Drawing.Point(416, 86);
            this.numDesiredPressure.Maximum = new decimal(new int[] {
                700,
                0,
                0,
                0});
            this.numDesiredPressure.Name = "numDesiredPressure";
            this.numDesiredPressure.Size = new System.Drawing.Size(82, 20);
            this.numDesiredPressure.TabIndex = 53;
            this.numDesiredPressure.Visible = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(504, 83);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(33, 23);
            this.button3.TabIndex = 52;
            this.button3.Text = "OK";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // txtFWVersion
            // 
            this.txtFWVersion.Location = new System.Drawing.Point(688, 14);
            this.txtFWVersion.Name = "txtFWVersion";
            this.txtFWVersion.ReadOnly = true;
            this.txtFWVersion.Size = new System.Drawing.Size(121, 20);
            this.txtFWVersion.TabIndex = 20;
            // 
            // lblFWVersion
            // 
            this.lblFWVersion.Location = new System.Drawing.Point(552, 17);
            this.lblFWVersion.Name = "lblFWVersion";
            this.lblFWVersion.Size = new System.Drawing.Size(130, 13);
            this.lblFWVersion.TabIndex = 19;
            this.lblFWVersion.Text = "Firmware version:";
            // 
            // btnAdjustDate
            // 
            this.btnAdjustDate.Location = new System.Drawing.Point(164, 83);
            this.btnAdjustDate.Name = "btnAdjustDate";
            this.btnAdjustDate.Size = new System.Drawing.Size(100, 23);
            this.btnAdjustDate.TabIndex = 18;
            this.btnAdjustDate.Text = "Adjust Date";
            this.btnAdjustDate.UseVisualStyleBackColor = true;
            this.btnAdjustDate.Click += new System.EventHandler(this.btnAdjustDate_Click);
            // 
            // txtBatteryVolt
            // 
            this.txtBatteryVolt.Location = new System.Drawing.Point(688, 60);
            this.txtBatteryVolt.Name = "txtBatteryVolt";
            this.txtBatteryVolt.ReadOnly = true;
            this.txtBatteryVolt.Size = new System.Drawing.Size(121, 20);
            this.txtBatteryVolt.TabIndex = 17;
            // 
            // lblBatteryVolt
            // 
            this.lblBatteryVolt.Location = new System.Drawing.Point(552, 63);
            this.lblBatteryVolt.Name = "lblBatteryVolt";
            this.lblBatteryVolt.Size = new System.Drawing.Size(130, 13);
            this.lblBatteryVolt.TabIndex = 16;
            this.lblBatteryVolt.Text = "Battery voltage:";
            // 
            // txtBoardTemp
            // 
            this.txtBoardTemp.Location = new System.Drawing.Point(688, 37);
            this.txtBoardTemp.Name = "txtBoardTemp";
            this.txtBoardTemp.ReadOnly = true;
            this.txtBoardTemp.Size = new System.Drawing.Size(121, 20);
            this.txtBoardTemp.TabIndex = 15;
            // 
            // lblChipTemperature
            // 
            this.lblChipTemperature.Location = new System.Drawing.Point(552, 40);
            this.lblChipTemperature.Name = "lblChipTemperature";
            this.lblChipTemperature.Size = new System.Drawing.Size(130, 13);
            this.lblChipTemperature.TabIndex = 14;
            this.lblChipTemperature.Text = "Chip temperature:";
            // 
            // txtErrorReport
            // 
            this.txtErrorReport.Location = new System.Drawing.Point(688, 83);
            this.txtErrorReport.Name = "txtErrorReport";
            this.txtErrorReport.ReadOnly = true;
            this.txtErrorReport.Size = new System.Drawing.Size(121, 20);
            this.txtErrorReport.TabIndex = 13;
            // 
            // lblErrorReport
            // 
            this.lblErrorReport.Location = new System.Drawing.Point(552, 86);
            this.lblErrorReport.Name = "lblErrorReport";
            this.lblErrorReport.Size = new System.Drawing.Size(130, 13);
            this.lblErrorReport.TabIndex = 12;
            this.lblErrorReport.Text = "Failure report:";
            // 
            // txtOperatingTime
            // 
            this.txtOperatingTime.Location = new System.Drawing.Point(416, 60);
            this.txtOperatingTime.Name = "txtOperatingTime";
            this.txtOperatingTime.ReadOnly = true;
            this.txtOperatingTime.Size = new System.Drawing.Size(121, 20);
            this.txtOperatingTime.TabIndex = 11;
            // 
            // lblRunningTime
            // 
            this.lblRunningTime.Location = new System.Drawing.Point(280, 63);
            this.lblRunningTime.Name = "lblRunningTime";
            this.lblRunningTime.Size = new System.Drawing.Size(130, 13);
            this.lblRunningTime.TabIndex = 10;
            this.lblRunningTime.Text = "Total running time:";
            // 
            // txtOperatingCounter
            // 
            this.txtOperatingCounter.Location = new System.Drawing.Point(416, 37);
            this.txtOperatingCounter.Name = "txtOperatingCounter";
            this.txtOperatingCounter.ReadOnly = true;
            this.txtOperatingCounter.Size = new System.Drawing.Size(121, 20);
            this.txtOperatingCounter.TabIndex = 9;
            // 
            // lblPressingCycles
            // 
            this.lblPressingCycles.Location = new System.Drawing.Point(280, 40);
            this.lblPressingCycles.Name = "lblPressingCycles";
            this.lblPressingCycles.Size = new System.Drawing.Size(130, 13);
            this.lblPressingCycles.TabIndex = 8;
            this.lblPressingCycles.Text = "Total pressing cycles:";
            // 
            // txtSystemDate
            // 
            this.txtSystemDate.Location = new System.Drawing.Point(143, 60);
            this.txtSystemDate.Name = "txtSystemDate";
            this.txtSystemDate.ReadOnly = true;
            this.txtSystemDate.Size = new System.Drawing.Size(121, 20);
            this.txtSystemDate.TabIndex = 7;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(7, 63);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(130, 13);
            this.lblDate.TabIndex = 6;
            this.lblDate.Text = "Date:";
            // 
            // txtService
            // 
            this.txtService.Location = new System.Drawing.Point(416, 14);
            this.txtService.Name = "txtService";
            this.txtService.ReadOnly = true;
            this.txtService.Size = new System.Drawing.Size(121, 20);
            this.txtService.TabIndex = 5;
            // 
            // lblService
            // 
            this.lblService.Location = new System.Drawing.Point(280, 17);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(130, 13);
            this.lblService.TabIndex = 4;
            this.lblService.Text = "Service in:";
            // 
            // txtGuarantee
            // 
            this.txtGuarantee.Location = new System.Drawing.Point(143, 37);
            this.txtGuarantee.Name = "txtGuarantee";
            this.txtGuarantee.ReadOnly = true;
            this.txtGuarantee.Size = new System.Drawing.Size(121, 20);
            this.txtGuarantee.TabIndex = 3;
            // 
            // lblGuarantee
            // 
            this.lblGuarantee.Location = new System.Drawing.Point(7, 40);
            this.lblGuarantee.Name = "lblGuarantee";
            this.lblGuarantee.Size = new System.Drawing.Size(130, 13);
            this.lblGuarantee.TabIndex = 2;
            this.lblGuarantee.Text = "Start guarantee time:";
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new System.Drawing.Point(143, 14);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.ReadOnly = true;
            this.txtSerial.Size = new System.Drawing.Size(121, 20);
            this.txtSerial.TabIndex = 1;
            // 
            // lblSerial
            // 
            this.lblSerial.Location = new System.Drawing.Point(7, 17);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(130, 13);
            this.lblSerial.TabIndex = 0;
            this.lblSerial.Text = "Serial number:";
            // 
            // dfuDialog
            // 
            this.dfuDialog.Filter = "DFU-Firmware|*.dfu";
            // 
            // xmlSafeDialog
            // 
            this.xmlSafeDialog.Filter = "Talrinix Parameter-File|*.intc";
            // 
            // xmlOpenDialog
            // 
            this.xmlOpenDialog.Filter = "Talrinix Parameter-File|*.intc";
            // 
            // timerPolling
            // 
            this.timerPolling.Interval = 800;
            this.timerPolling.Tick += new System.EventHandler(this.timerPolling_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(351, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(500, 115);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // pnlLanguage
            // 
            this.pnlLanguage.Controls.Add(this.pictureBox7);
            this.pnlLanguage.Controls.Add(this.pictureBox6);
            this.pnlLanguage.Controls.Add(this.pictureBox5);
            this.pnlLanguage.Controls.Add(this.pictureBox4);
            this.pnlLanguage.Controls.Add(this.pictureBox3);
            this.pnlLanguage.Controls.Add(this.pictureBox2);
            this.pnlLanguage.Location = new System.Drawing.Point(186, 12);
            this.pnlLanguage.Name = "pnlLanguage";
            this.pnlLanguage.Size = new System.Drawing.Size(159, 77);
            this.pnlLanguage.TabIndex = 4;
            this.pnlLanguage.TabStop = false;
            this.pnlLanguage.Text = "groupBox1";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox7.Location = new System.Drawing.Point(110, 46);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(40, 20);
            this.pictureBox7.TabIndex = 5;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Visible = false;
            this.pictureBox7.Click += new System.EventHandler(this.españolToolStripMenuItem_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox6.Location = new System.Drawing.Point(59, 46);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(40, 20);
            this.pictureBox6.TabIndex = 4;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Visible = false;
            this.pictureBox6.Click += new System.EventHandler(this.svenskaToolStripMenuItem_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(8, 46);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(40, 20);
            this.pictureBox5.TabIndex = 3;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(110, 19);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(40, 20);
            this.pictureBox4.TabIndex = 2;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.francaisToolStripMenuItem_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(59, 19);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 20);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.italianoToolStripMenuItem_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(8, 20);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 696);
            this.Controls.Add(this.pnlLanguage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pnlToolInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Analysis Software for pressing- and cutting machines.";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabMachineState.ResumeLayout(false);
            this.pnlOperatingGraphs.ResumeLayout(false);
            this.pnlOperatingGraphs.PerformLayout();
            this.pnlPressure.ResumeLayout(false);
            this.pnlPressure.PerformLayout();
            this.pnlPowerGraph.ResumeLayout(false);
            this.pnlPowerGraph.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabParameter.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.pnlSingleParam.ResumeLayout(false);
            this.pnlSingleParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDeriveLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeriveHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServoOverrunTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrent_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServiceLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDS0Bar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPressureLimitH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPressureLimitL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPowerOffTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxAWY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxAWG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAWG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAWY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperatureLimitMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTemperatureLimitMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxOperatingTime)).EndInit();
            this.tabService.ResumeLayout(false);
            this.pnlProducer.ResumeLayout(false);
            this.pnlProducer.PerformLayout();
            this.pnlService.ResumeLayout(false);
            this.pnlService.PerformLayout();
            this.tabMaintenanceDiary.ResumeLayout(false);
            this.tabMaintenanceDiary.PerformLayout();
            this.tabErrorProtocol.ResumeLayout(false);
            this.pnlFirmware.ResumeLayout(false);
            this.pnlFirmware.PerformLayout();
            this.tabInformation.ResumeLayout(false);
            this.pnlManual.ResumeLayout(false);
            this.pnlManual.PerformLayout();
            this.pnlToolInfo.ResumeLayout(false);
            this.pnlToolInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDesiredPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlLanguage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectLLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem francaisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italianoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deutschToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem svenskaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem españolToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripStatusLabel txtIndicator;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabMachineState;
        private System.Windows.Forms.GroupBox pnlOperatingGraphs;
        private System.Windows.Forms.ListBox lstPressungen;
        private System.Windows.Forms.Label lblCounter2;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.Button lblReport;
        private System.Windows.Forms.GroupBox pnlPressure;
        private System.Windows.Forms.TextBox txtCurveMaxPressure;
        private System.Windows.Forms.Label lblMaxPerssure;
        private System.Windows.Forms.TextBox txtCurvePressure;
        private System.Windows.Forms.Label lblPerssure;
        private System.Windows.Forms.TextBox txtCurveWarning;
        private System.Windows.Forms.Label lblWarning2;
        private System.Windows.Forms.TextBox txtCurveError;
        private System.Windows.Forms.Label lblError2;
        private System.Windows.Forms.TextBox txtCurveBatVoltage;
        private System.Windows.Forms.Label lblBatteryVoltage2;
        private System.Windows.Forms.TextBox txtCurveChipTemp;
        private System.Windows.Forms.Label lblChipTemperature2;
        private System.Windows.Forms.TextBox txtCurveRunningTime;
        private System.Windows.Forms.Label lbltotalRunningTime;
        private System.Windows.Forms.TextBox txtCurveDate;
        private System.Windows.Forms.Label lblDate2;
        private System.Windows.Forms.TextBox txtCurveSerialNumber;
        private System.Windows.Forms.Label lblSerialNumber2;
        private System.Windows.Forms.TextBox txtCurveCounter;
        private System.Windows.Forms.Label lblCounter;
        private System.Windows.Forms.GroupBox pnlPowerGraph;
        private System.Windows.Forms.Panel panel1;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button lblPrintSingle;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TabPage tabParameter;
        private System.Windows.Forms.GroupBox pnlControl;
        private System.Windows.Forms.Button btnReadValFile;
        private System.Windows.Forms.Button btnSaveValFile;
        private System.Windows.Forms.Button btnSaveVal;
        private System.Windows.Forms.Button btnReadVal;
        private System.Windows.Forms.GroupBox pnlSingleParam;
        private System.Windows.Forms.NumericUpDown numDeriveLow;
        private System.Windows.Forms.Label lblPressureDerivL;
        private System.Windows.Forms.NumericUpDown numDeriveHigh;
        private System.Windows.Forms.Label lblPressureDerivH;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.NumericUpDown numServoOverrunTime;
        private System.Windows.Forms.Label lblServoOverrun;
        private System.Windows.Forms.NumericUpDown numCurrent_Limit;
        private System.Windows.Forms.Label lblMaxOpCurr;
        private System.Windows.Forms.NumericUpDown numPressure;
        private System.Windows.Forms.DateTimePicker dtServiceDate;
        private System.Windows.Forms.NumericUpDown numServiceLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown16;
        private System.Windows.Forms.Label numDS1000Bar;
        private System.Windows.Forms.NumericUpDown numDS0Bar;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.NumericUpDown numPressureLimitH;
        private System.Windows.Forms.Label lblMaxPressure;
        private System.Windows.Forms.NumericUpDown numPressureLimitL;
        private System.Windows.Forms.Label lblMinPressure;
        private System.Windows.Forms.NumericUpDown numPowerOffTime;
        private System.Windows.Forms.Label lblStandby;
        private System.Windows.Forms.NumericUpDown numMaxAWY;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.NumericUpDown numMaxAWG;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown numMinAWG;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown numMinAWY;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.NumericUpDown numMinAW;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.NumericUpDown numTemperatureLimitMax;
        private System.Windows.Forms.Label lblOpTempMax;
        private System.Windows.Forms.NumericUpDown numTemperatureLimitMin;
        private System.Windows.Forms.Label lblOpTempMin;
        private System.Windows.Forms.Label lblSevice;
        private System.Windows.Forms.Label lblServiceInterval;
        private System.Windows.Forms.NumericUpDown numLimitVoltage;
        private System.Windows.Forms.Label lblUBatMin;
        private System.Windows.Forms.NumericUpDown numWarningVoltage;
        private System.Windows.Forms.Label lblUBatWarning;
        private System.Windows.Forms.NumericUpDown numMaxOperatingTime;
        private System.Windows.Forms.Label lblMaxPress;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.Label lblIdentifier;
        private System.Windows.Forms.TabPage tabService;
        private System.Windows.Forms.GroupBox pnlProducer;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.Label lblBootlogoFormat;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button btnSetBootlogo;
        private System.Windows.Forms.DateTimePicker datGuarantee;
        private System.Windows.Forms.TextBox txtOperatingCounter2;
        private System.Windows.Forms.Label lblPressingCycles2;
        private System.Windows.Forms.TextBox txtOperatingTime2;
        private System.Windows.Forms.Label lblOperatingHours;
        private System.Windows.Forms.Label lblGuarantee2;
        private System.Windows.Forms.Button btnDelPressingCycles;
        private System.Windows.Forms.Button btnDelOpHours;
        private System.Windows.Forms.Button btnSetGuarantee;
        private System.Windows.Forms.Button btnResetGuarantee;
        private System.Windows.Forms.GroupBox pnlService;
        private System.Windows.Forms.TextBox txtParameterFile;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox chkDelOpHours;
        private System.Windows.Forms.CheckBox chkDelGuarantee;
        private System.Windows.Forms.CheckBox chkDelPressingCycles;
        private System.Windows.Forms.CheckBox chkDelServiceCounter;
        private System.Windows.Forms.CheckBox chkDateTime;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Button btnTransferParam;
        private System.Windows.Forms.TextBox txtSerial2;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.TextBox txtOperatingCounter3;
        private System.Windows.Forms.Label lblCounter3;
        private System.Windows.Forms.Button btnSetSerial;
        private System.Windows.Forms.Button btnServiceCounter;
        private System.Windows.Forms.TextBox txtSystemDate2;
        private System.Windows.Forms.Label pnlTime;
        private System.Windows.Forms.Button btnDateTime;
        private System.Windows.Forms.TextBox txtFirmware;
        private System.Windows.Forms.Label lblFirmware2;
        private System.Windows.Forms.Button btnFWUpdate;
        private System.Windows.Forms.TabPage tabMaintenanceDiary;
        private System.Windows.Forms.Button btnWriteMain;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.TabPage tabErrorProtocol;
        private System.Windows.Forms.GroupBox pnlFirmware;
        private System.Windows.Forms.TextBox txtFirmware2;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Button btnFirmware;
        private System.Windows.Forms.TabPage tabInformation;
        private System.Windows.Forms.GroupBox pnlManual;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lblManual;
        private System.Windows.Forms.Label lblDesiredPressure;
        private System.Windows.Forms.GroupBox pnlToolInfo;
        private System.Windows.Forms.NumericUpDown numDesiredPressure;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox txtFWVersion;
        private System.Windows.Forms.Label lblFWVersion;
        private System.Windows.Forms.Button btnAdjustDate;
        private System.Windows.Forms.TextBox txtBatteryVolt;
        private System.Windows.Forms.Label lblBatteryVolt;
        private System.Windows.Forms.TextBox txtBoardTemp;
        private System.Windows.Forms.Label lblChipTemperature;
        private System.Windows.Forms.TextBox txtErrorReport;
        private System.Windows.Forms.Label lblErrorReport;
        private System.Windows.Forms.TextBox txtOperatingTime;
        private System.Windows.Forms.Label lblRunningTime;
        private System.Windows.Forms.TextBox txtOperatingCounter;
        private System.Windows.Forms.Label lblPressingCycles;
        private System.Windows.Forms.TextBox txtSystemDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TextBox txtService;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.TextBox txtGuarantee;
        private System.Windows.Forms.Label lblGuarantee;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.OpenFileDialog dfuDialog;
        private System.Windows.Forms.SaveFileDialog xmlSafeDialog;
        private System.Windows.Forms.OpenFileDialog xmlOpenDialog;
        private System.Windows.Forms.Timer timerPolling;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.SaveFileDialog diarySafeDialog;
        private System.Windows.Forms.GroupBox pnlLanguage;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
