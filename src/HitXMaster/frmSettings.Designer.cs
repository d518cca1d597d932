namespace HitXMaster
{
    partial class frmSettings
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.panel5 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.functionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatuslblConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatuslblComInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatuslblDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl2 = new HitXCommon.MyTabControl();
            this.tabConfiguration = new System.Windows.Forms.TabPage();
            this.tabProcessMonitor = new System.Windows.Forms.TabPage();
            this.tabLogs = new System.Windows.Forms.TabPage();
            this.tabComPort = new System.Windows.Forms.TabPage();
            this.tabTest = new System.Windows.Forms.TabPage();
            this.tabZTable = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.homeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wellSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl3 = new HitXCommon.MyTabControl();
            this.tabHome = new System.Windows.Forms.TabPage();
            this.tabFlow = new System.Windows.Forms.TabPage();
            this.tabOutputs = new System.Windows.Forms.TabPage();
            this.tabWellSite = new System.Windows.Forms.TabPage();
            this.tabInputs = new System.Windows.Forms.TabPage();
            this.tabCalibrateInputs = new System.Windows.Forms.TabPage();
            this.menuStrip3 = new System.Windows.Forms.MenuStrip();
            this.fIleOpenStripMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveStripMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadStripMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadStripMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.printStripMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.setTimeAndDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label24 = new System.Windows.Forms.Label();
            this.txtSoftwareVer = new System.Windows.Forms.TextBox();
            this.cmdReadUnitID = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.txtIDNumber = new System.Windows.Forms.TextBox();
            this.cmdSerialNo = new System.Windows.Forms.Button();
            this.cmdChangeSN = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbLockUnit = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtSampleTime = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtContrHour = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnSetTime = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSetTotFlow = new System.Windows.Forms.TextBox();
            this.cmdSetTotal = new System.Windows.Forms.Button();
            this.btnClearTotal = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.txtReadTotal = new System.Windows.Forms.TextBox();
            this.cmdReadTotal = new System.Windows.Forms.Button();
            this.cmdClearTotal = new System.Windows.Forms.Button();
            this.btnClearGrandTotal = new System.Windows.Forms.Button();
            this.cmdDeviceConfig = new System.Windows.Forms.Button();
            this.cmdTransfer = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdLoadFromFile = new System.Windows.Forms.Button();
            this.cmdPrintConfig = new System.Windows.Forms.Button();
            this.cmdPrintForm = new System.Windows.Forms.Button();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.ProgressBar2 = new System.Windows.Forms.ProgressBar();
            this.menuStrip4 = new System.Windows.Forms.MenuStrip();
            this.fIleOpenStripMenu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveStripMenu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadStripMenu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadStripMenu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.printStripMenu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.label34 = new System.Windows.Forms.Label();
            this.txtTurbineSN = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbFLowUnits = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbTotalDec = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbRateTime = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbRateDecimal = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbKFMethod = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtAvgKFactor = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbTablePoints = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cmbKFactorDec = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtCutoffFreq = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbKFactorUnits = new System.Windows.Forms.ComboBox();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Nbr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnTransferTable = new System.Windows.Forms.Button();
            this.cmdSetFreq = new System.Windows.Forms.Button();
            this.cmdReadFreq = new System.Windows.Forms.Button();
            this.btnLoadfromExcel = new System.Windows.Forms.Button();
            this.cmdLoadExcel = new System.Windows.Forms.Button();
            this.btnRestoreTable = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAvgKFactorGal = new System.Windows.Forms.TextBox();
            this.menuStrip5 = new System.Windows.Forms.MenuStrip();
            this.fIleOpenStripMenu5 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveStripMenu5 = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadStripMenu5 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadStripMenu5 = new System.Windows.Forms.ToolStripMenuItem();
            this.printStripMenu5 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label50 = new System.Windows.Forms.Label();
            this.cmbPulseOut = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cmbPulseScale = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtPulseWidth = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cmbPulseFrequency = new System.Windows.Forms.ComboBox();
            this.rbReleasePulse = new System.Windows.Forms.RadioButton();
            this.rbTestPulse = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label48 = new System.Windows.Forms.Label();
            this.rbAnalogOut1 = new System.Windows.Forms.RadioButton();
            this.rbAnalogOut2 = new System.Windows.Forms.RadioButton();
            this.rbAnalogOut3 = new System.Windows.Forms.RadioButton();
            this.rbAnalogOut4 = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.txtAnalogLow = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtAnalogHigh = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbAlarmOut0 = new System.Windows.Forms.RadioButton();
            this.rbAlarmOut2 = new System.Windows.Forms.RadioButton();
            this.rbAlarmOut4 = new System.Windows.Forms.RadioButton();
            this.label58 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtAlarmLow = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtAlarmHigh = new System.Windows.Forms.TextBox();
            this.txtAlarmRate = new System.Windows.Forms.TextBox();
            this.cmdGetRateAlarm = new System.Windows.Forms.Button();
            this.cmdSetRateAlarm = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.txtAlmTotSet = new System.Windows.Forms.TextBox();
            this.txtAlarmTotal = new System.Windows.Forms.TextBox();
            this.cmdGetTotalAlarm = new System.Windows.Forms.Button();
            this.cmdSetTotalAlarm = new System.Windows.Forms.Button();
            this.rbAlarmOut1 = new System.Windows.Forms.RadioButton();
            this.rbAlarmOut5 = new System.Windows.Forms.RadioButton();
            this.lblTestPanel1 = new System.Windows.Forms.Label();
            this.lblTestPanel2 = new System.Windows.Forms.Label();
            this.txtReg4000 = new System.Windows.Forms.TextBox();
            this.btnGet4000 = new System.Windows.Forms.Button();
            this.lblTestPanel3 = new System.Windows.Forms.Label();
            this.txt4000PrevValue = new System.Windows.Forms.TextBox();
            this.lblTestPanel4 = new System.Windows.Forms.Label();
            this.txtReg4003 = new System.Windows.Forms.TextBox();
            this.btnGet4003 = new System.Windows.Forms.Button();
            this.lblTestPanel5 = new System.Windows.Forms.Label();
            this.txtReg4011 = new System.Windows.Forms.TextBox();
            this.btnGet4011 = new System.Windows.Forms.Button();
            this.lblTestPanel6 = new System.Windows.Forms.Label();
            this.txt4011PrevValue = new System.Windows.Forms.TextBox();
            this.lblAlarmOut = new System.Windows.Forms.Label();
            this.cmbAlarmOut = new System.Windows.Forms.ComboBox();
            this.lblAnalogOut = new System.Windows.Forms.Label();
            this.cmbAnalogOut = new System.Windows.Forms.ComboBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label90 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label93 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label107 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label100 = new System.Windows.Forms.Label();
            this.cmbTemperature = new System.Windows.Forms.ComboBox();
            this.label101 = new System.Windows.Forms.Label();
            this.txtTempMin = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.txtTempMax = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label103 = new System.Windows.Forms.Label();
            this.cmbPressure = new System.Windows.Forms.ComboBox();
            this.label104 = new System.Windows.Forms.Label();
            this.txtPressureMin = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.txtPressureMax = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label106 = new System.Windows.Forms.Label();
            this.cmbRefConditions = new System.Windows.Forms.ComboBox();
            this.lblRefTemp = new System.Windows.Forms.Label();
            this.txtRefTemp = new System.Windows.Forms.TextBox();
            this.labelRefTemp = new System.Windows.Forms.Label();
            this.lblRefPres = new System.Windows.Forms.Label();
            this.txtRefPres = new System.Windows.Forms.TextBox();
            this.labelRefPres = new System.Windows.Forms.Label();
            this.lblRefDensity = new System.Windows.Forms.Label();
            this.txtRefDensity = new System.Windows.Forms.TextBox();
            this.lblDensityUnits = new System.Windows.Forms.Label();
            this.cmbDensityUnits = new System.Windows.Forms.ComboBox();
            this.lblRefZ = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.lblDefaultZ = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.btnUseDefaultZ = new System.Windows.Forms.Button();
            this.btnCalibrateInputs = new System.Windows.Forms.Button();
            this.label110 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbFlowTotalPM = new System.Windows.Forms.TextBox();
            this.lblFlowTotalUnits = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbFlowRatePM = new System.Windows.Forms.TextBox();
            this.lblFlowRateUnits = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbCurrDayTotalPM = new System.Windows.Forms.TextBox();
            this.lblCurrDayTotalUnits = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbPrevDayTotalPM = new System.Windows.Forms.TextBox();
            this.lblPrevDayTotalUnits = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbGrandTotalPM = new System.Windows.Forms.TextBox();
            this.lblGrandTotalUnits = new System.Windows.Forms.Label();
            this.cmdReadRate = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtResfreshRatePM = new System.Windows.Forms.TextBox();
            this.btnUpdateReadings = new System.Windows.Forms.Button();
            this.btnStartAutoUpdate = new System.Windows.Forms.Button();
            this.btnStopAutoUpdate = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label79 = new System.Windows.Forms.Label();
            this.txtFHCode = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtAFCode = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtFaultHistory = new System.Windows.Forms.TextBox();
            this.txtActiveFaults = new System.Windows.Forms.TextBox();
            this.menuStrip7 = new System.Windows.Forms.MenuStrip();
            this.menuStrip6 = new System.Windows.Forms.MenuStrip();
            this.downloadNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearSelectedLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbLogType = new System.Windows.Forms.ComboBox();
            this.btnEnlarge = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label72 = new System.Windows.Forms.Label();
            this.lblHourlyLog = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.lblDailyLog = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.lblEventLog = new System.Windows.Forms.Label();
            this.gvHourlyLog = new System.Windows.Forms.DataGridView();
            this.gvRecNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvTotalFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvRunTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chartHourly = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.gvDailyLog = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chartDaily = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.grpPointsRange = new System.Windows.Forms.GroupBox();
            this.lblPointsFrom = new System.Windows.Forms.Label();
            this.txtPointsFrom = new System.Windows.Forms.TextBox();
            this.lblPointsTo = new System.Windows.Forms.Label();
            this.txtPointsTo = new System.Windows.Forms.TextBox();
            this.btnRedraw = new System.Windows.Forms.Button();
            this.grpPointsRangeD = new System.Windows.Forms.GroupBox();
            this.lblPointsFromD = new System.Windows.Forms.Label();
            this.txtPointsFromD = new System.Windows.Forms.TextBox();
            this.lblPointsToD = new System.Windows.Forms.Label();
            this.txtPointsToD = new System.Windows.Forms.TextBox();
            this.btnRedrawD = new System.Windows.Forms.Button();
            this.gvEvents = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlComPort = new System.Windows.Forms.Panel();
            this.groupBoxRTU = new System.Windows.Forms.GroupBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.comboBoxSerialPorts = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxSlaveDelay = new System.Windows.Forms.TextBox();
            this.btnConnectPort = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.grpStart = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbSlaveID = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxSlaveID = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblStartAddress = new System.Windows.Forms.Label();
            this.txtStartAddress = new System.Windows.Forms.TextBox();
            this.lblStopAddress = new System.Windows.Forms.Label();
            this.txtStopAddress = new System.Windows.Forms.TextBox();
            this.btnAutoSearch = new System.Windows.Forms.Button();
            this.lblFoundDevices = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtFoundDevices = new System.Windows.Forms.TextBox();
            this.btnParseDevices = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.listBoxCommLog = new System.Windows.Forms.ListBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonPauseLog = new System.Windows.Forms.Button();
            this.btnSaveComLog = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtRegNoTst = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtRegQtyTst = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtValueTst = new System.Windows.Forms.TextBox();
            this.btnReadTst = new System.Windows.Forms.Button();
            this.btnWriteTst = new System.Windows.Forms.Button();
            this.label69 = new System.Windows.Forms.Label();
            this.txtRequest = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtResponse = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.txtReg1Hex = new System.Windows.Forms.TextBox();
            this.txtValue1 = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtReg2Hex = new System.Windows.Forms.TextBox();
            this.txtValue2 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtReg3Hex = new System.Windows.Forms.TextBox();
            this.txtValue3 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.txt7000 = new System.Windows.Forms.TextBox();
            this.txt7000Val = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txt7018 = new System.Windows.Forms.TextBox();
            this.txt7018Val = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txt7001 = new System.Windows.Forms.TextBox();
            this.txt7001Val = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txt7019 = new System.Windows.Forms.TextBox();
            this.txt7019Val = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txt7002 = new System.Windows.Forms.TextBox();
            this.txt7002Val = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txt7020 = new System.Windows.Forms.TextBox();
            this.txt7020Val = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHex = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.txtHexNew = new System.Windows.Forms.TextBox();
            this.txtHexConverted = new System.Windows.Forms.TextBox();
            this.txtHexConvertedNew = new System.Windows.Forms.TextBox();
            this.btnTestEventLog = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnReadHourlyLog = new System.Windows.Forms.Button();
            this.btnReadDailyLog = new System.Windows.Forms.Button();
            this.btnReadEventLog = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.txtHexLog = new System.Windows.Forms.TextBox();
            this.btnParseLog = new System.Windows.Forms.Button();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.txtCoilNo = new System.Windows.Forms.TextBox();
            this.grpOnOff = new System.Windows.Forms.GroupBox();
            this.rbON = new System.Windows.Forms.RadioButton();
            this.rbOFF = new System.Windows.Forms.RadioButton();
            this.btnWrite5 = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.btnGetBits = new System.Windows.Forms.Button();
            this.label78 = new System.Windows.Forms.Label();
            this.btnTerminal = new System.Windows.Forms.Button();
            this.btnLoadZTable = new System.Windows.Forms.Button();
            this.btnSaveZTable = new System.Windows.Forms.Button();
            this.btnDownloadZTable = new System.Windows.Forms.Button();
            this.btnUploadZTable = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.label99 = new System.Windows.Forms.Label();
            this.txtComposition = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.txtRowsCount = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.txtColumnsCount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTempStep = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.txtPresStep = new System.Windows.Forms.TextBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.txtTemperature = new System.Windows.Forms.TextBox();
            this.lblPressure = new System.Windows.Forms.Label();
            this.txtPressure = new System.Windows.Forms.TextBox();
            this.lblZCompressibility = new System.Windows.Forms.Label();
            this.txtZCompressibility = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dataTab3 = new HitXCommon.DataTab();
            this.dataTab4 = new HitXCommon.DataTab();
            this.printForm1 = new Microsoft.VisualBasic.PowerPacks.Printing.PrintForm(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabConfiguration.SuspendLayout();
            this.tabProcessMonitor.SuspendLayout();
            this.tabLogs.SuspendLayout();
            this.tabComPort.SuspendLayout();
            this.tabTest.SuspendLayout();
            this.tabZTable.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabHome.SuspendLayout();
            this.tabFlow.SuspendLayout();
            this.tabOutputs.SuspendLayout();
            this.tabWellSite.SuspendLayout();
            this.tabInputs.SuspendLayout();
            this.tabCalibrateInputs.SuspendLayout();
            this.menuStrip3.SuspendLayout();
            this.menuStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.menuStrip5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.menuStrip7.SuspendLayout();
            this.menuStrip6.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvHourlyLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartHourly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDailyLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDaily)).BeginInit();
            this.grpPointsRange.SuspendLayout();
            this.grpPointsRangeD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvEvents)).BeginInit();
            this.pnlComPort.SuspendLayout();
            this.groupBoxRTU.SuspendLayout();
            this.grpStart.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grpOnOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.processMonitorToolStripMenuItem,
            this.logsToolStripMenuItem,
            this.comPortToolStripMenuItem,
            this.zTableToolStripMenuItem,
            this.adminToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(764, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tabControl2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 24);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(764, 490);
            this.panel5.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatuslblConnection,
            this.toolStripStatuslblComInfo,
            this.toolStripStatuslblDate});
            this.statusStrip1.Location = new System.Drawing.Point(0, 514);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(764, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(111, 20);
            this.configurationToolStripMenuItem.Text = "Configuration";
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // processMonitorToolStripMenuItem
            // 
            this.processMonitorToolStripMenuItem.Name = "processMonitorToolStripMenuItem";
            this.processMonitorToolStripMenuItem.Size = new System.Drawing.Size(125, 20);
            this.processMonitorToolStripMenuItem.Text = "Process Monitor";
            // 
            // logsToolStripMenuItem
            // 
            this.logsToolStripMenuItem.Name = "logsToolStripMenuItem";
            this.logsToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.logsToolStripMenuItem.Text = "Logs";
            // 
            // comPortToolStripMenuItem
            // 
            this.comPortToolStripMenuItem.Name = "comPortToolStripMenuItem";
            this.comPortToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.comPortToolStripMenuItem.Text = "Com Port";
            // 
            // zTableToolStripMenuItem
            // 
            this.zTableToolStripMenuItem.Name = "zTableToolStripMenuItem";
            this.zTableToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.zTableToolStripMenuItem.Text = "Z Table";
            this.zTableToolStripMenuItem.Click += new System.EventHandler(this.zTableToolStripMenuItem_Click);
            // 
            // adminToolStripMenuItem
            // 
            this.adminToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.functionsToolStripMenuItem,
            this.testToolStripMenuItem});
            this.adminToolStripMenuItem.Name = "adminToolStripMenuItem";
            this.adminToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.adminToolStripMenuItem.Text = "Admin";
            // 
            // functionsToolStripMenuItem
            // 
            this.functionsToolStripMenuItem.Name = "functionsToolStripMenuItem";
            this.functionsToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.functionsToolStripMenuItem.Text = "Functions";
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.testToolStripMenuItem.Text = "Test";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // toolStripStatuslblConnection
            // 
            this.toolStripStatuslblConnection.Name = "toolStripStatuslblConnection";
            this.toolStripStatuslblConnection.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatuslblConnection.Text = "";
            // 
            // toolStripStatuslblComInfo
            // 
            this.toolStripStatuslblComInfo.Name = "toolStripStatuslblComInfo";
            this.toolStripStatuslblComInfo.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatuslblComInfo.Text = "";
            // 
            // toolStripStatuslblDate
            // 
            this.toolStripStatuslblDate.Name = "toolStripStatuslblDate";
            this.toolStripStatuslblDate.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatuslblDate.Text = "";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabConfiguration);
            this.tabControl2.Controls.Add(this.tabProcessMonitor);
            this.tabControl2.Controls.Add(this.tabLogs);
            this.tabControl2.Controls.Add(this.tabComPort);
            this.tabControl2.Controls.Add(this.tabTest);
            this.tabControl2.Controls.Add(this.tabZTable);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(764, 490);
            this.tabControl2.TabIndex = 0;
            // 
            // tabConfiguration
            // 
            this.tabConfiguration.Controls.Add(this.panel1);
            this.tabConfiguration.Controls.Add(this.menuStrip2);
            this.tabConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tabConfiguration.Name = "tabConfiguration";
            this.tabConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfiguration.Size = new System.Drawing.Size(756, 464);
            this.tabConfiguration.Text = "Configuration";
            this.tabConfiguration.UseVisualStyleBackColor = true;
            this.tabConfiguration.TabIndex = 0;
            // 
            // tabProcessMonitor
            // 
            this.tabProcessMonitor.Controls.Add(this.label3);
            this.tabProcessMonitor.Controls.Add(this.tbFlowTotalPM);
            this.tabProcessMonitor.Controls.Add(this.lblFlowTotalUnits);
            this.tabProcessMonitor.Controls.Add(this.label16);
            this.tabProcessMonitor.Controls.Add(this.tbFlowRatePM);
            this.tabProcessMonitor.Controls.Add(this.lblFlowRateUnits);
            this.tabProcessMonitor.Controls.Add(this.label18);
            this.tabProcessMonitor.Controls.Add(this.tbCurrDayTotalPM);
            this.tabProcessMonitor.Controls.Add(this.lblCurrDayTotalUnits);
            this.tabProcessMonitor.Controls.Add(this.label14);
            this.tabProcessMonitor.Controls.Add(this.tbPrevDayTotalPM);
            this.tabProcessMonitor.Controls.Add(this.lblPrevDayTotalUnits);
            this.tabProcessMonitor.Controls.Add(this.label20);
            this.tabProcessMonitor.Controls.Add(this.tbGrandTotalPM);
            this.tabProcessMonitor.Controls.Add(this.lblGrandTotalUnits);
            this.tabProcessMonitor.Controls.Add(this.cmdReadRate);
            this.tabProcessMonitor.Controls.Add(this.label42);
            this.tabProcessMonitor.Controls.Add(this.label21);
            this.tabProcessMonitor.Controls.Add(this.txtResfreshRatePM);
            this.tabProcessMonitor.Controls.Add(this.btnUpdateReadings);
            this.tabProcessMonitor.Controls.Add(this.btnStartAutoUpdate);
            this.tabProcessMonitor.Controls.Add(this.btnStopAutoUpdate);
            this.tabProcessMonitor.Controls.Add(this.groupBox9);
            this.tabProcessMonitor.Location = new System.Drawing.Point(4, 22);
            this.tabProcessMonitor.Name = "tabProcessMonitor";
            this.tabProcessMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcessMonitor.Size = new System.Drawing.Size(756, 464);
            this.tabProcessMonitor.Text = "Process Monitor";
            this.tabProcessMonitor.UseVisualStyleBackColor = true;
            this.tabProcessMonitor.TabIndex = 1;
            // 
            // tabLogs
            // 
            this.tabLogs.Controls.Add(this.menuStrip7);
            this.tabLogs.Controls.Add(this.menuStrip6);
            this.tabLogs.Controls.Add(this.cmbLogType);
            this.tabLogs.Controls.Add(this.btnEnlarge);
            this.tabLogs.Controls.Add(this.groupBox6);
            this.tabLogs.Controls.Add(this.gvHourlyLog);
            this.tabLogs.Controls.Add(this.chartHourly);
            this.tabLogs.Controls.Add(this.gvDailyLog);
            this.tabLogs.Controls.Add(this.chartDaily);
            this.tabLogs.Controls.Add(this.grpPointsRange);
            this.tabLogs.Controls.Add(this.grpPointsRangeD);
            this.tabLogs.Controls.Add(this.gvEvents);
            this.tabLogs.Location = new System.Drawing.Point(4, 22);
            this.tabLogs.Name = "tabLogs";
            this.tabLogs.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogs.Size = new System.Drawing.Size(756, 464);
            this.tabLogs.Text = "Logs";
            this.tabLogs.UseVisualStyleBackColor = true;
            this.tabLogs.TabIndex = 2;
            // 
            // tabComPort
            // 
            this.tabComPort.Controls.Add(this.pnlComPort);
            this.tabComPort.Controls.Add(this.groupBox4);
            this.tabComPort.Location = new System.Drawing.Point(4, 22);
            this.tabComPort.Name = "tabComPort";
            this.tabComPort.Padding = new System.Windows.Forms.Padding(3);
            this.tabComPort.Size = new System.Drawing.Size(756, 464);
            this.tabComPort.Text = "Com Port";
            this.tabComPort.UseVisualStyleBackColor = true;
            this.tabComPort.TabIndex = 3;
            // 
            // tabTest
            // 
            this.tabTest.Controls.Add(this.groupBox8);
            this.tabTest.Controls.Add(this.groupBox7);
            this.tabTest.Controls.Add(this.label2);
            this.tabTest.Controls.Add(this.btnReadHourlyLog);
            this.tabTest.Controls.Add(this.btnReadDailyLog);
            this.tabTest.Controls.Add(this.btnReadEventLog);
            this.tabTest.Controls.Add(this.label63);
            this.tabTest.Controls.Add(this.label64);
            this.tabTest.Controls.Add(this.label62);
            this.tabTest.Controls.Add(this.txtHexLog);
            this.tabTest.Controls.Add(this.btnParseLog);
            this.tabTest.Controls.Add(this.label75);
            this.tabTest.Controls.Add(this.label76);
            this.tabTest.Controls.Add(this.txtCoilNo);
            this.tabTest.Controls.Add(this.grpOnOff);
            this.tabTest.Controls.Add(this.btnWrite5);
            this.tabTest.Controls.Add(this.label77);
            this.tabTest.Controls.Add(this.btnGetBits);
            this.tabTest.Controls.Add(this.label78);
            this.tabTest.Controls.Add(this.btnTerminal);
            this.tabTest.Location = new System.Drawing.Point(4, 22);
            this.tabTest.Name = "tabTest";
            this.tabTest.Padding = new System.Windows.Forms.Padding(3);
            this.tabTest.Size = new System.Drawing.Size(756, 464);
            this.tabTest.Text = "Test";
            this.tabTest.UseVisualStyleBackColor = true;
            this.tabTest.TabIndex = 4;
            // 
            // tabZTable
            // 
            this.tabZTable.Controls.Add(this.btnLoadZTable);
            this.tabZTable.Controls.Add(this.btnSaveZTable);
            this.tabZTable.Controls.Add(this.btnDownloadZTable);
            this.tabZTable.Controls.Add(this.btnUploadZTable);
            this.tabZTable.Controls.Add(this.btnCancel);
            this.tabZTable.Controls.Add(this.dataGridView3);
            this.tabZTable.Controls.Add(this.label99);
            this.tabZTable.Controls.Add(this.txtComposition);
            this.tabZTable.Controls.Add(this.label97);
            this.tabZTable.Controls.Add(this.txtRowsCount);
            this.tabZTable.Controls.Add(this.label98);
            this.tabZTable.Controls.Add(this.txtColumnsCount);
            this.tabZTable.Controls.Add(this.label8);
            this.tabZTable.Controls.Add(this.txtTempStep);
            this.tabZTable.Controls.Add(this.label71);
            this.tabZTable.Controls.Add(this.txtPresStep);
            this.tabZTable.Controls.Add(this.lblTemperature);
            this.tabZTable.Controls.Add(this.txtTemperature);
            this.tabZTable.Controls.Add(this.lblPressure);
            this.tabZTable.Controls.Add(this.txtPressure);
            this.tabZTable.Controls.Add(this.lblZCompressibility);
            this.tabZTable.Controls.Add(this.txtZCompressibility);
            this.tabZTable.Location = new System.Drawing.Point(4, 22);
            this.tabZTable.Name = "tabZTable";
            this.tabZTable.Padding = new System.Windows.Forms.Padding(3);
            this.tabZTable.Size = new System.Drawing.Size(756, 464);
            this.tabZTable.Text = "Z Table";
            this.tabZTable.UseVisualStyleBackColor = true;
            this.tabZTable.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 434);
            this.panel1.TabIndex = 0;
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.homeToolStripMenuItem,
            this.flowToolStripMenuItem,
            this.outputsToolStripMenuItem,
            this.wellSiteToolStripMenuItem,
            this.inputsToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(3, 3);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(750, 24);
            this.menuStrip2.TabIndex = 1;
            // 
            // homeToolStripMenuItem
            // 
            this.homeToolStripMenuItem.Name = "homeToolStripMenuItem";
            this.homeToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.homeToolStripMenuItem.Text = "Home";
            // 
            // flowToolStripMenuItem
            // 
            this.flowToolStripMenuItem.Name = "flowToolStripMenuItem";
            this.flowToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.flowToolStripMenuItem.Text = "Flow";
            // 
            // outputsToolStripMenuItem
            // 
            this.outputsToolStripMenuItem.Name = "outputsToolStripMenuItem";
            this.outputsToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.outputsToolStripMenuItem.Text = "Outputs";
            // 
            // wellSiteToolStripMenuItem
            // 
            this.wellSiteToolStripMenuItem.Name = "wellSiteToolStripMenuItem";
            this.wellSiteToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.wellSiteToolStripMenuItem.Text = "Well Site";
            // 
            // inputsToolStripMenuItem
            // 
            this.inputsToolStripMenuItem.Name = "inputsToolStripMenuItem";
            this.inputsToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.inputsToolStripMenuItem.Text = "Inputs";
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabHome);
            this.tabControl3.Controls.Add(this.tabFlow);
            this.tabControl3.Controls.Add(this.tabOutputs);
            this.tabControl3.Controls.Add(this.tabWellSite);
            this.tabControl3.Controls.Add(this.tabInputs);
            this.tabControl3.Controls.Add(this.tabCalibrateInputs);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(0, 0);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(750, 434);
            this.tabControl3.TabIndex = 0;
            // 
            // tabHome
            // 
            this.tabHome.Controls.Add(this.menuStrip3);
            this.tabHome.Controls.Add(this.label24);
            this.tabHome.Controls.Add(this.txtSoftwareVer);
            this.tabHome.Controls.Add(this.cmdReadUnitID);
            this.tabHome.Controls.Add(this.label23);
            this.tabHome.Controls.Add(this.txtIDNumber);
            this.tabHome.Controls.Add(this.cmdSerialNo);
            this.tabHome.Controls.Add(this.cmdChangeSN);
            this.tabHome.Controls.Add(this.label25);
            this.tabHome.Controls.Add(this.txtPassword);
            this.tabHome.Controls.Add(this.label28);
            this.tabHome.Controls.Add(this.cmbLockUnit);
            this.tabHome.Controls.Add(this.label29);
            this.tabHome.Controls.Add(this.txtSampleTime);
            this.tabHome.Controls.Add(this.label30);
            this.tabHome.Controls.Add(this.txtContrHour);
            this.tabHome.Controls.Add(this.label27);
            this.tabHome.Controls.Add(this.lblDate);
            this.tabHome.Controls.Add(this.label26);
            this.tabHome.Controls.Add(this.lblTime);
            this.tabHome.Controls.Add(this.btnSetTime);
            this.tabHome.Controls.Add(this.label31);
            this.tabHome.Controls.Add(this.txtSetTotFlow);
            this.tabHome.Controls.Add(this.cmdSetTotal);
            this.tabHome.Controls.Add(this.btnClearTotal);
            this.tabHome.Controls.Add(this.label32);
            this.tabHome.Controls.Add(this.txtReadTotal);
            this.tabHome.Controls.Add(this.cmdReadTotal);
            this.tabHome.Controls.Add(this.cmdClearTotal);
            this.tabHome.Controls.Add(this.btnClearGrandTotal);
            this.tabHome.Controls.Add(this.cmdDeviceConfig);
            this.tabHome.Controls.Add(this.cmdTransfer);
            this.tabHome.Controls.Add(this.cmdSave);
            this.tabHome.Controls.Add(this.cmdLoadFromFile);
            this.tabHome.Controls.Add(this.cmdPrintConfig);
            this.tabHome.Controls.Add(this.cmdPrintForm);
            this.tabHome.Controls.Add(this.lblComment);
            this.tabHome.Controls.Add(this.txtComment);
            this.tabHome.Controls.Add(this.ProgressBar2);
            this.tabHome.Location = new System.Drawing.Point(4, 22);
            this.tabHome.Name = "tabHome";
            this.tabHome.Padding = new System.Windows.Forms.Padding(3);
            this.tabHome.Size = new System.Drawing.Size(742, 408);
            this.tabHome.Text = "Home";
            this.tabHome.UseVisualStyleBackColor = true;
            this.tabHome.TabIndex = 0;
            // 
            // tabFlow
            // 
            this.tabFlow.Controls.Add(this.menuStrip4);
            this.tabFlow.Controls.Add(this.label34);
            this.tabFlow.Controls.Add(this.txtTurbineSN);
            this.tabFlow.Controls.Add(this.label35);
            this.tabFlow.Controls.Add(this.cmbFLowUnits);
            this.tabFlow.Controls.Add(this.label36);
            this.tabFlow.Controls.Add(this.cmbTotalDec);
            this.tabFlow.Controls.Add(this.label37);
            this.tabFlow.Controls.Add(this.cmbRateTime);
            this.tabFlow.Controls.Add(this.label13);
            this.tabFlow.Controls.Add(this.cmbRateDecimal);
            this.tabFlow.Controls.Add(this.label11);
            this.tabFlow.Controls.Add(this.cmbKFMethod);
            this.tabFlow.Controls.Add(this.label41);
            this.tabFlow.Controls.Add(this.txtAvgKFactor);
            this.tabFlow.Controls.Add(this.label40);
            this.tabFlow.Controls.Add(this.cmbTablePoints);
            this.tabFlow.Controls.Add(this.label39);
            this.tabFlow.Controls.Add(this.cmbKFactorDec);
            this.tabFlow.Controls.Add(this.label38);
            this.tabFlow.Controls.Add(this.txtCutoffFreq);
            this.tabFlow.Controls.Add(this.label33);
            this.tabFlow.Controls.Add(this.cmbKFactorUnits);
            this.tabFlow.Controls.Add(this.ProgressBar1);
            this.tabFlow.Controls.Add(this.dataGridView1);
            this.tabFlow.Controls.Add(this.btnTransferTable);
            this.tabFlow.Controls.Add(this.cmdSetFreq);
            this.tabFlow.Controls.Add(this.cmdReadFreq);
            this.tabFlow.Controls.Add(this.btnLoadfromExcel);
            this.tabFlow.Controls.Add(this.cmdLoadExcel);
            this.tabFlow.Controls.Add(this.btnRestoreTable);
            this.tabFlow.Controls.Add(this.cmdClear);
            this.tabFlow.Controls.Add(this.dataGridView2);
            this.tabFlow.Controls.Add(this.txtAvgKFactorGal);
            this.tabFlow.Location = new System.Drawing.Point(4, 22);
            this.tabFlow.Name = "tabFlow";
            this.tabFlow.Padding = new System.Windows.Forms.Padding(3);
            this.tabFlow.Size = new System.Drawing.Size(742, 408);
            this.tabFlow.Text = "Flow";
            this.tabFlow.UseVisualStyleBackColor = true;
            this.tabFlow.TabIndex = 1;
            // 
            // tabOutputs
            // 
            this.tabOutputs.Controls.Add(this.menuStrip5);
            this.tabOutputs.Controls.Add(this.groupBox5);
            this.tabOutputs.Controls.Add(this.groupBox11);
            this.tabOutputs.Controls.Add(this.groupBox1);
            this.tabOutputs.Controls.Add(this.lblTestPanel1);
            this.tabOutputs.Controls.Add(this.lblTestPanel2);
            this.tabOutputs.Controls.Add(this.txtReg4000);
            this.tabOutputs.Controls.Add(this.btnGet4000);
            this.tabOutputs.Controls.Add(this.lblTestPanel3);
            this.tabOutputs.Controls.Add(this.txt4000PrevValue);
            this.tabOutputs.Controls.Add(this.lblTestPanel4);
            this.tabOutputs.Controls.Add(this.txtReg4003);
            this.tabOutputs.Controls.Add(this.btnGet4003);
            this.tabOutputs.Controls.Add(this.lblTestPanel5);
            this.tabOutputs.Controls.Add(this.txtReg4011);
            this.tabOutputs.Controls.Add(this.btnGet4011);
            this.tabOutputs.Controls.Add(this.lblTestPanel6);
            this.tabOutputs.Controls.Add(this.txt4011PrevValue);
            this.tabOutputs.Controls.Add(this.lblAlarmOut);
            this.tabOutputs.Controls.Add(this.cmbAlarmOut);
            this.tabOutputs.Controls.Add(this.lblAnalogOut);
            this.tabOutputs.Controls.Add(this.cmbAnalogOut);
            this.tabOutputs.Location = new System.Drawing.Point(4, 22);
            this.tabOutputs.Name = "tabOutputs";
            this.tabOutputs.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutputs.Size = new System.Drawing.Size(742, 408);
            this.tabOutputs.Text = "Outputs";
            this.tabOutputs.UseVisualStyleBackColor = true;
            this.tabOutputs.TabIndex = 2;
            // 
            // tabWellSite
            // 
            this.tabWellSite.Controls.Add(this.groupBox12);
            this.tabWellSite.Controls.Add(this.groupBox2);
            this.tabWellSite.Location = new System.Drawing.Point(4, 22);
            this.tabWellSite.Name = "tabWellSite";
            this.tabWellSite.Padding = new System.Windows.Forms.Padding(3);
            this.tabWellSite.Size = new System.Drawing.Size(742, 408);
            this.tabWellSite.Text = "Well Site";
            this.tabWellSite.UseVisualStyleBackColor = true;
            this.tabWellSite.TabIndex = 3;
            // 
            // tabInputs
            // 
            this.tabInputs.Controls.Add(this.label107);
            this.tabInputs.Controls.Add(this.groupBox3);
            this.tabInputs.Controls.Add(this.label108);
            this.tabInputs.Controls.Add(this.groupBox13);
            this.tabInputs.Controls.Add(this.label109);
            this.tabInputs.Controls.Add(this.groupBox14);
            this.tabInputs.Controls.Add(this.btnCalibrateInputs);
            this.tabInputs.Location = new System.Drawing.Point(4, 22);
            this.tabInputs.Name = "tabInputs";
            this.tabInputs.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputs.Size = new System.Drawing.Size(742, 408);
            this.tabInputs.Text = "Inputs";
            this.tabInputs.UseVisualStyleBackColor = true;
            this.tabInputs.TabIndex = 4;
            // 
            // tabCalibrateInputs
            // 
            this.tabCalibrateInputs.Controls.Add(this.label110);
            this.tabCalibrateInputs.Location = new System.Drawing.Point(4, 22);
            this.tabCalibrateInputs.Name = "tabCalibrateInputs";
            this.tabCalibrateInputs.Padding = new System.Windows.Forms.Padding(3);
            this.tabCalibrateInputs.Size = new System.Drawing.Size(742, 408);
            this.tabCalibrateInputs.Text = "Calibrate Inputs";
            this.tabCalibrateInputs.UseVisualStyleBackColor = true;
            this.tabCalibrateInputs.TabIndex = 5;
            // 
            // menuStrip3
            // 
            this.menuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fIleOpenStripMenu3,
            this.fileSaveStripMenu3,
            this.uploadStripMenu3,
            this.downloadStripMenu3,
            this.printStripMenu3,
            this.setTimeAndDateToolStripMenuItem});
            this.menuStrip3.Location = new System.Drawing.Point(3, 3);
            this.menuStrip3.Name = "menuStrip3";
            this.menuStrip3.Size = new System.Drawing.Size(736, 24);
            this.menuStrip3.TabIndex = 0;
            // 
            // fIleOpenStripMenu3
            // 
            this.fIleOpenStripMenu3.Name = "fIleOpenStripMenu3";
            this.fIleOpenStripMenu3.Size = new System.Drawing.Size(83, 20);
            this.fIleOpenStripMenu3.Text = "File Open";
            // 
            // fileSaveStripMenu3
            // 
            this.fileSaveStripMenu3.Name = "fileSaveStripMenu3";
            this.fileSaveStripMenu3.Size = new System.Drawing.Size(83, 20);
            this.fileSaveStripMenu3.Text = "File Save";
            this.fileSaveStripMenu3.Click += new System.EventHandler(this.fileSaveStripMenu3_Click);
            // 
            // uploadStripMenu3
            // 
            this.uploadStripMenu3.Name = "uploadStripMenu3";
            this.uploadStripMenu3.Size = new System.Drawing.Size(62, 20);
            this.uploadStripMenu3.Text = "Upload";
            this.uploadStripMenu3.Click += new System.EventHandler(this.uploadStripMenu3_Click);
            // 
            // downloadStripMenu3
            // 
            this.downloadStripMenu3.Name = "downloadStripMenu3";
            this.downloadStripMenu3.Size = new System.Drawing.Size(76, 20);
            this.downloadStripMenu3.Text = "Download";
            this.downloadStripMenu3.Click += new System.EventHandler(this.downloadStripMenu3_Click);
            // 
            // printStripMenu3
            // 
            this.printStripMenu3.Name = "printStripMenu3";
            this.printStripMenu3.Size = new System.Drawing.Size(60, 20);
            this.printStripMenu3.Text = "Print";
            this.printStripMenu3.Click += new System.EventHandler(this.printStripMenu3_Click);
            // 
            // setTimeAndDateToolStripMenuItem
            // 
            this.setTimeAndDateToolStripMenuItem.Name = "setTimeAndDateToolStripMenuItem";
            this.setTimeAndDateToolStripMenuItem.Size = new System.Drawing.Size(139, 20);
            this.setTimeAndDateToolStripMenuItem.Text = "Set Time and Date";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 39);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 13);
            this.label24.Text = "Software Version";
            this.label24.TabIndex = 1;
            // 
            // txtSoftwareVer
            // 
            this.txtSoftwareVer.Location = new System.Drawing.Point(140, 36);
            this.txtSoftwareVer.Name = "txtSoftwareVer";
            this.txtSoftwareVer.ReadOnly = true;
            this.txtSoftwareVer.Size = new System.Drawing.Size(130, 20);
            this.txtSoftwareVer.TabIndex = 2;
            // 
            // cmdReadUnitID
            // 
            this.cmdReadUnitID.Location = new System.Drawing.Point(280, 35);
            this.cmdReadUnitID.Name = "cmdReadUnitID";
            this.cmdReadUnitID.Size = new System.Drawing.Size(80, 23);
            this.cmdReadUnitID.Text = "Read";
            this.cmdReadUnitID.TabIndex = 3;
            this.cmdReadUnitID.Click += new System.EventHandler(this.cmdReadUnitID_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 66);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(58, 13);
            this.label23.Text = "ID Number";
            this.label23.TabIndex = 4;
            // 
            // txtIDNumber
            // 
            this.txtIDNumber.Location = new System.Drawing.Point(140, 63);
            this.txtIDNumber.Name = "txtIDNumber";
            this.txtIDNumber.Size = new System.Drawing.Size(130, 20);
            this.txtIDNumber.TabIndex = 5;
            // 
            // cmdSerialNo
            // 
            this.cmdSerialNo.Location = new System.Drawing.Point(280, 62);
            this.cmdSerialNo.Name = "cmdSerialNo";
            this.cmdSerialNo.Size = new System.Drawing.Size(80, 23);
            this.cmdSerialNo.Text = "Read";
            this.cmdSerialNo.TabIndex = 6;
            this.cmdSerialNo.Click += new System.EventHandler(this.cmdSerialNo_Click);
            // 
            // cmdChangeSN
            // 
            this.cmdChangeSN.Location = new System.Drawing.Point(365, 62);
            this.cmdChangeSN.Name = "cmdChangeSN";
            this.cmdChangeSN.Size = new System.Drawing.Size(80, 23);
            this.cmdChangeSN.Text = "Change";
            this.cmdChangeSN.TabIndex = 7;
            this.cmdChangeSN.Click += new System.EventHandler(this.cmdChangeSN_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 93);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 13);
            this.label25.Text = "Password";
            this.label25.TabIndex = 8;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(140, 90);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(130, 20);
            this.txtPassword.TabIndex = 9;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 120);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(58, 13);
            this.label28.Text = "Lock Unit";
            this.label28.TabIndex = 10;
            // 
            // cmbLockUnit
            // 
            this.cmbLockUnit.FormattingEnabled = true;
            this.cmbLockUnit.Location = new System.Drawing.Point(140, 117);
            this.cmbLockUnit.Name = "cmbLockUnit";
            this.cmbLockUnit.Size = new System.Drawing.Size(130, 21);
            this.cmbLockUnit.TabIndex = 11;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 147);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(94, 13);
            this.label29.Text = "Sample Time (s)";
            this.label29.TabIndex = 12;
            // 
            // txtSampleTime
            // 
            this.txtSampleTime.Location = new System.Drawing.Point(140, 144);
            this.txtSampleTime.Name = "txtSampleTime";
            this.txtSampleTime.Size = new System.Drawing.Size(130, 20);
            this.txtSampleTime.TabIndex = 13;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(12, 174);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(82, 13);
            this.label30.Text = "Contract Hour";
            this.label30.TabIndex = 14;
            // 
            // txtContrHour
            // 
            this.txtContrHour.Location = new System.Drawing.Point(140, 171);
            this.txtContrHour.Name = "txtContrHour";
            this.txtContrHour.Size = new System.Drawing.Size(130, 20);
            this.txtContrHour.TabIndex = 15;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(12, 201);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(28, 13);
            this.label27.Text = "Date";
            this.label27.TabIndex = 16;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(140, 201);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(150, 13);
            this.lblDate.Text = "-";
            this.lblDate.TabIndex = 17;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 228);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(28, 13);
            this.label26.Text = "Time";
            this.label26.TabIndex = 18;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(140, 228);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(60, 13);
            this.lblTime.Text = "-";
            this.lblTime.TabIndex = 19;
            // 
            // btnSetTime
            // 
            this.btnSetTime.Location = new System.Drawing.Point(280, 224);
            this.btnSetTime.Name = "btnSetTime";
            this.btnSetTime.Size = new System.Drawing.Size(165, 23);
            this.btnSetTime.Text = "Set Device Time";
            this.btnSetTime.TabIndex = 20;
            this.btnSetTime.Click += new System.EventHandler(this.btnSetTime_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 255);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(64, 13);
            this.label31.Text = "Total Flow";
            this.label31.TabIndex = 21;
            // 
            // txtSetTotFlow
            // 
            this.txtSetTotFlow.Location = new System.Drawing.Point(140, 252);
            this.txtSetTotFlow.Name = "txtSetTotFlow";
            this.txtSetTotFlow.Size = new System.Drawing.Size(130, 20);
            this.txtSetTotFlow.TabIndex = 22;
            // 
            // cmdSetTotal
            // 
            this.cmdSetTotal.Location = new System.Drawing.Point(280, 251);
            this.cmdSetTotal.Name = "cmdSetTotal";
            this.cmdSetTotal.Size = new System.Drawing.Size(80, 23);
            this.cmdSetTotal.Text = "Set";
            this.cmdSetTotal.TabIndex = 23;
            this.cmdSetTotal.Click += new System.EventHandler(this.cmdSetTotal_Click);
            // 
            // btnClearTotal
            // 
            this.btnClearTotal.Location = new System.Drawing.Point(365, 251);
            this.btnClearTotal.Name = "btnClearTotal";
            this.btnClearTotal.Size = new System.Drawing.Size(80, 23);
            this.btnClearTotal.Text = "Clear";
            this.btnClearTotal.TabIndex = 24;
            this.btnClearTotal.Click += new System.EventHandler(this.btnClearTotal_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 282);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(94, 13);
            this.label32.Text = "Total Read Back";
            this.label32.TabIndex = 25;
            // 
            // txtReadTotal
            // 
            this.txtReadTotal.Location = new System.Drawing.Point(140, 279);
            this.txtReadTotal.Name = "txtReadTotal";
            this.txtReadTotal.ReadOnly = true;
            this.txtReadTotal.Size = new System.Drawing.Size(130, 20);
            this.txtReadTotal.TabIndex = 26;
            // 
            // cmdReadTotal
            // 
            this.cmdReadTotal.Location = new System.Drawing.Point(280, 278);
            this.cmdReadTotal.Name = "cmdReadTotal";
            this.cmdReadTotal.Size = new System.Drawing.Size(80, 23);
            this.cmdReadTotal.Text = "Read";
            this.cmdReadTotal.TabIndex = 27;
            this.cmdReadTotal.Click += new System.EventHandler(this.cmdReadTotal_Click);
            // 
            // cmdClearTotal
            // 
            this.cmdClearTotal.Location = new System.Drawing.Point(365, 278);
            this.cmdClearTotal.Name = "cmdClearTotal";
            this.cmdClearTotal.Size = new System.Drawing.Size(105, 23);
            this.cmdClearTotal.Text = "Clear and Read";
            this.cmdClearTotal.TabIndex = 28;
            this.cmdClearTotal.Click += new System.EventHandler(this.cmdClearTotal_Click);
            // 
            // btnClearGrandTotal
            // 
            this.btnClearGrandTotal.Location = new System.Drawing.Point(140, 309);
            this.btnClearGrandTotal.Name = "btnClearGrandTotal";
            this.btnClearGrandTotal.Size = new System.Drawing.Size(130, 23);
            this.btnClearGrandTotal.Text = "Clear Grand Total";
            this.btnClearGrandTotal.TabIndex = 29;
            // 
            // cmdDeviceConfig
            // 
            this.cmdDeviceConfig.Enabled = false;
            this.cmdDeviceConfig.Location = new System.Drawing.Point(480, 36);
            this.cmdDeviceConfig.Name = "cmdDeviceConfig";
            this.cmdDeviceConfig.Size = new System.Drawing.Size(160, 23);
            this.cmdDeviceConfig.Text = "Read Configuration";
            this.cmdDeviceConfig.TabIndex = 30;
            this.cmdDeviceConfig.Click += new System.EventHandler(this.cmdDeviceConfig_Click);
            // 
            // cmdTransfer
            // 
            this.cmdTransfer.Enabled = false;
            this.cmdTransfer.Location = new System.Drawing.Point(480, 65);
            this.cmdTransfer.Name = "cmdTransfer";
            this.cmdTransfer.Size = new System.Drawing.Size(160, 23);
            this.cmdTransfer.Text = "Write Configuration";
            this.cmdTransfer.TabIndex = 31;
            this.cmdTransfer.Click += new System.EventHandler(this.cmdTransfer_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(480, 94);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(160, 23);
            this.cmdSave.Text = "Save to File";
            this.cmdSave.TabIndex = 32;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdLoadFromFile
            // 
            this.cmdLoadFromFile.Location = new System.Drawing.Point(480, 123);
            this.cmdLoadFromFile.Name = "cmdLoadFromFile";
            this.cmdLoadFromFile.Size = new System.Drawing.Size(160, 23);
            this.cmdLoadFromFile.Text = "Load from File";
            this.cmdLoadFromFile.TabIndex = 33;
            this.cmdLoadFromFile.Click += new System.EventHandler(this.cmdLoadFromFile_Click);
            // 
            // cmdPrintConfig
            // 
            this.cmdPrintConfig.Location = new System.Drawing.Point(480, 152);
            this.cmdPrintConfig.Name = "cmdPrintConfig";
            this.cmdPrintConfig.Size = new System.Drawing.Size(160, 23);
            this.cmdPrintConfig.Text = "Print Report";
            this.cmdPrintConfig.TabIndex = 34;
            this.cmdPrintConfig.Click += new System.EventHandler(this.cmdPrintConfig_Click);
            // 
            // cmdPrintForm
            // 
            this.cmdPrintForm.Location = new System.Drawing.Point(480, 181);
            this.cmdPrintForm.Name = "cmdPrintForm";
            this.cmdPrintForm.Size = new System.Drawing.Size(160, 23);
            this.cmdPrintForm.Text = "Print Form";
            this.cmdPrintForm.TabIndex = 35;
            this.cmdPrintForm.Click += new System.EventHandler(this.cmdPrintForm_Click);
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(480, 216);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(46, 13);
            this.lblComment.Text = "Comment";
            this.lblComment.TabIndex = 36;
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(480, 234);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(250, 70);
            this.txtComment.TabIndex = 37;
            // 
            // ProgressBar2
            // 
            this.ProgressBar2.Location = new System.Drawing.Point(480, 312);
            this.ProgressBar2.Name = "ProgressBar2";
            this.ProgressBar2.Size = new System.Drawing.Size(250, 18);
            this.ProgressBar2.TabIndex = 38;
            // 
            // menuStrip4
            // 
            this.menuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fIleOpenStripMenu4,
            this.fileSaveStripMenu4,
            this.uploadStripMenu4,
            this.downloadStripMenu4,
            this.printStripMenu4});
            this.menuStrip4.Location = new System.Drawing.Point(3, 3);
            this.menuStrip4.Name = "menuStrip4";
            this.menuStrip4.Size = new System.Drawing.Size(736, 24);
            this.menuStrip4.TabIndex = 0;
            // 
            // fIleOpenStripMenu4
            // 
            this.fIleOpenStripMenu4.Name = "fIleOpenStripMenu4";
            this.fIleOpenStripMenu4.Size = new System.Drawing.Size(83, 20);
            this.fIleOpenStripMenu4.Text = "File Open";
            this.fIleOpenStripMenu4.Click += new System.EventHandler(this.fIleOpenStripMenu4_Click);
            // 
            // fileSaveStripMenu4
            // 
            this.fileSaveStripMenu4.Name = "fileSaveStripMenu4";
            this.fileSaveStripMenu4.Size = new System.Drawing.Size(83, 20);
            this.fileSaveStripMenu4.Text = "File Save";
            this.fileSaveStripMenu4.Click += new System.EventHandler(this.fileSaveStripMenu4_Click);
            // 
            // uploadStripMenu4
            // 
            this.uploadStripMenu4.Name = "uploadStripMenu4";
            this.uploadStripMenu4.Size = new System.Drawing.Size(62, 20);
            this.uploadStripMenu4.Text = "Upload";
            this.uploadStripMenu4.Click += new System.EventHandler(this.uploadStripMenu4_Click);
            // 
            // downloadStripMenu4
            // 
            this.downloadStripMenu4.Name = "downloadStripMenu4";
            this.downloadStripMenu4.Size = new System.Drawing.Size(76, 20);
            this.downloadStripMenu4.Text = "Download";
            this.downloadStripMenu4.Click += new System.EventHandler(this.downloadStripMenu4_Click);
            // 
            // printStripMenu4
            // 
            this.printStripMenu4.Name = "printStripMenu4";
            this.printStripMenu4.Size = new System.Drawing.Size(60, 20);
            this.printStripMenu4.Text = "Print";
            this.printStripMenu4.Click += new System.EventHandler(this.printStripMenu4_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 39);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(112, 13);
            this.label34.Text = "Turbine Serial No.";
            this.label34.TabIndex = 1;
            // 
            // txtTurbineSN
            // 
            this.txtTurbineSN.Location = new System.Drawing.Point(140, 36);
            this.txtTurbineSN.Name = "txtTurbineSN";
            this.txtTurbineSN.Size = new System.Drawing.Size(110, 20);
            this.txtTurbineSN.TabIndex = 2;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 66);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(64, 13);
            this.label35.Text = "Flow Units";
            this.label35.TabIndex = 3;
            // 
            // cmbFLowUnits
            // 
            this.cmbFLowUnits.FormattingEnabled = true;
            this.cmbFLowUnits.Location = new System.Drawing.Point(140, 63);
            this.cmbFLowUnits.Name = "cmbFLowUnits";
            this.cmbFLowUnits.Size = new System.Drawing.Size(110, 21);
            this.cmbFLowUnits.TabIndex = 4;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 93);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(88, 13);
            this.label36.Text = "Total Decimals";
            this.label36.TabIndex = 5;
            // 
            // cmbTotalDec
            // 
            this.cmbTotalDec.FormattingEnabled = true;
            this.cmbTotalDec.Location = new System.Drawing.Point(140, 90);
            this.cmbTotalDec.Name = "cmbTotalDec";
            this.cmbTotalDec.Size = new System.Drawing.Size(110, 21);
            this.cmbTotalDec.TabIndex = 6;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 120);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(88, 13);
            this.label37.Text = "Rate Time Base";
            this.label37.TabIndex = 7;
            // 
            // cmbRateTime
            // 
            this.cmbRateTime.FormattingEnabled = true;
            this.cmbRateTime.Location = new System.Drawing.Point(140, 117);
            this.cmbRateTime.Name = "cmbRateTime";
            this.cmbRateTime.Size = new System.Drawing.Size(110, 21);
            this.cmbRateTime.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 147);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.Text = "Rate Decimals";
            this.label13.TabIndex = 9;
            // 
            // cmbRateDecimal
            // 
            this.cmbRateDecimal.FormattingEnabled = true;
            this.cmbRateDecimal.Location = new System.Drawing.Point(140, 144);
            this.cmbRateDecimal.Name = "cmbRateDecimal";
            this.cmbRateDecimal.Size = new System.Drawing.Size(110, 21);
            this.cmbRateDecimal.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 174);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(94, 13);
            this.label11.Text = "K-Factor Method";
            this.label11.TabIndex = 11;
            // 
            // cmbKFMethod
            // 
            this.cmbKFMethod.FormattingEnabled = true;
            this.cmbKFMethod.Location = new System.Drawing.Point(140, 171);
            this.cmbKFMethod.Name = "cmbKFMethod";
            this.cmbKFMethod.Size = new System.Drawing.Size(110, 21);
            this.cmbKFMethod.TabIndex = 12;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 201);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 13);
            this.label41.Text = "Average K-Factor";
            this.label41.TabIndex = 13;
            // 
            // txtAvgKFactor
            // 
            this.txtAvgKFactor.Location = new System.Drawing.Point(140, 198);
            this.txtAvgKFactor.Name = "txtAvgKFactor";
            this.txtAvgKFactor.Size = new System.Drawing.Size(110, 20);
            this.txtAvgKFactor.TabIndex = 14;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 228);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(76, 13);
            this.label40.Text = "Table Points";
            this.label40.TabIndex = 15;
            // 
            // cmbTablePoints
            // 
            this.cmbTablePoints.FormattingEnabled = true;
            this.cmbTablePoints.Location = new System.Drawing.Point(140, 225);
            this.cmbTablePoints.Name = "cmbTablePoints";
            this.cmbTablePoints.Size = new System.Drawing.Size(110, 21);
            this.cmbTablePoints.TabIndex = 16;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 255);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(106, 13);
            this.label39.Text = "K-Factor Decimals";
            this.label39.TabIndex = 17;
            // 
            // cmbKFactorDec
            // 
            this.cmbKFactorDec.FormattingEnabled = true;
            this.cmbKFactorDec.Location = new System.Drawing.Point(140, 252);
            this.cmbKFactorDec.Name = "cmbKFactorDec";
            this.cmbKFactorDec.Size = new System.Drawing.Size(110, 21);
            this.cmbKFactorDec.TabIndex = 18;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 282);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(130, 13);
            this.label38.Text = "Low Freq. Cutoff (Hz)";
            this.label38.TabIndex = 19;
            // 
            // txtCutoffFreq
            // 
            this.txtCutoffFreq.Location = new System.Drawing.Point(140, 279);
            this.txtCutoffFreq.Name = "txtCutoffFreq";
            this.txtCutoffFreq.Size = new System.Drawing.Size(110, 20);
            this.txtCutoffFreq.TabIndex = 20;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 309);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(88, 13);
            this.label33.Text = "K-Factor Units";
            this.label33.TabIndex = 21;
            // 
            // cmbKFactorUnits
            // 
            this.cmbKFactorUnits.FormattingEnabled = true;
            this.cmbKFactorUnits.Location = new System.Drawing.Point(140, 306);
            this.cmbKFactorUnits.Name = "cmbKFactorUnits";
            this.cmbKFactorUnits.Size = new System.Drawing.Size(110, 21);
            this.cmbKFactorUnits.TabIndex = 22;
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(10, 339);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(240, 18);
            this.ProgressBar1.TabIndex = 23;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Nbr,
            this.Frequency,
            this.KFactor});
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(262, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(318, 330);
            this.dataGridView1.TabIndex = 24;
            // 
            // Nbr
            // 
            this.Nbr.DataPropertyName = "Nbr";
            this.Nbr.HeaderText = "Nbr";
            this.Nbr.Name = "Nbr";
            this.Nbr.Width = 45;
            // 
            // Frequency
            // 
            this.Frequency.DataPropertyName = "Frequency";
            this.Frequency.HeaderText = "Frequency (Hz)";
            this.Frequency.Name = "Frequency";
            this.Frequency.Width = 110;
            // 
            // KFactor
            // 
            this.KFactor.DataPropertyName = "KFactor";
            this.KFactor.HeaderText = "K-Factor (Pulses/gal)";
            this.KFactor.Name = "KFactor";
            this.KFactor.Width = 140;
            // 
            // btnTransferTable
            // 
            this.btnTransferTable.Location = new System.Drawing.Point(590, 36);
            this.btnTransferTable.Name = "btnTransferTable";
            this.btnTransferTable.Size = new System.Drawing.Size(145, 23);
            this.btnTransferTable.Text = "Transfer Table";
            this.btnTransferTable.TabIndex = 25;
            this.btnTransferTable.Click += new System.EventHandler(this.btnTransferTable_Click);
            // 
            // cmdSetFreq
            // 
            this.cmdSetFreq.Location = new System.Drawing.Point(590, 65);
            this.cmdSetFreq.Name = "cmdSetFreq";
            this.cmdSetFreq.Size = new System.Drawing.Size(145, 23);
            this.cmdSetFreq.Text = "Write Table";
            this.cmdSetFreq.TabIndex = 26;
            this.cmdSetFreq.Click += new System.EventHandler(this.cmdSetFreq_Click);
            // 
            // cmdReadFreq
            // 
            this.cmdReadFreq.Location = new System.Drawing.Point(590, 94);
            this.cmdReadFreq.Name = "cmdReadFreq";
            this.cmdReadFreq.Size = new System.Drawing.Size(145, 23);
            this.cmdReadFreq.Text = "Read Table";
            this.cmdReadFreq.TabIndex = 27;
            this.cmdReadFreq.Click += new System.EventHandler(this.cmdReadFreq_Click);
            // 
            // btnLoadfromExcel
            // 
            this.btnLoadfromExcel.Location = new System.Drawing.Point(590, 123);
            this.btnLoadfromExcel.Name = "btnLoadfromExcel";
            this.btnLoadfromExcel.Size = new System.Drawing.Size(145, 23);
            this.btnLoadfromExcel.Text = "Load from Excel";
            this.btnLoadfromExcel.TabIndex = 28;
            this.btnLoadfromExcel.Click += new System.EventHandler(this.btnLoadfromExcel_Click);
            // 
            // cmdLoadExcel
            // 
            this.cmdLoadExcel.Location = new System.Drawing.Point(590, 152);
            this.cmdLoadExcel.Name = "cmdLoadExcel";
            this.cmdLoadExcel.Size = new System.Drawing.Size(145, 23);
            this.cmdLoadExcel.Text = "Load Excel Table";
            this.cmdLoadExcel.TabIndex = 29;
            this.cmdLoadExcel.Click += new System.EventHandler(this.cmdLoadExcel_Click);
            // 
            // btnRestoreTable
            // 
            this.btnRestoreTable.Location = new System.Drawing.Point(590, 181);
            this.btnRestoreTable.Name = "btnRestoreTable";
            this.btnRestoreTable.Size = new System.Drawing.Size(145, 23);
            this.btnRestoreTable.Text = "Restore Default Table";
            this.btnRestoreTable.TabIndex = 30;
            this.btnRestoreTable.Click += new System.EventHandler(this.btnRestoreTable_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(590, 210);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(145, 23);
            this.cmdClear.Text = "Clear Table";
            this.cmdClear.TabIndex = 31;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8});
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(775, 36);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(180, 300);
            this.dataGridView2.TabIndex = 32;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Nbr";
            this.dataGridViewTextBoxColumn6.HeaderText = "Nbr";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 35;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Frequency";
            this.dataGridViewTextBoxColumn7.HeaderText = "Frequency (Hz)";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 60;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "KFactor";
            this.dataGridViewTextBoxColumn8.HeaderText = "K-Factor (Pulses/gal)";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 62;
            // 
            // txtAvgKFactorGal
            // 
            this.txtAvgKFactorGal.Location = new System.Drawing.Point(775, 345);
            this.txtAvgKFactorGal.Name = "txtAvgKFactorGal";
            this.txtAvgKFactorGal.Size = new System.Drawing.Size(100, 20);
            this.txtAvgKFactorGal.TabIndex = 33;
            // 
            // menuStrip5
            // 
            this.menuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fIleOpenStripMenu5,
            this.fileSaveStripMenu5,
            this.uploadStripMenu5,
            this.downloadStripMenu5,
            this.printStripMenu5});
            this.menuStrip5.Location = new System.Drawing.Point(3, 3);
            this.menuStrip5.Name = "menuStrip5";
            this.menuStrip5.Size = new System.Drawing.Size(736, 24);
            this.menuStrip5.TabIndex = 0;
            // 
            // fIleOpenStripMenu5
            // 
            this.fIleOpenStripMenu5.Name = "fIleOpenStripMenu5";
            this.fIleOpenStripMenu5.Size = new System.Drawing.Size(83, 20);
            this.fIleOpenStripMenu5.Text = "File Open";
            this.fIleOpenStripMenu5.Click += new System.EventHandler(this.fIleOpenStripMenu5_Click);
            // 
            // fileSaveStripMenu5
            // 
            this.fileSaveStripMenu5.Name = "fileSaveStripMenu5";
            this.fileSaveStripMenu5.Size = new System.Drawing.Size(83, 20);
            this.fileSaveStripMenu5.Text = "File Save";
            this.fileSaveStripMenu5.Click += new System.EventHandler(this.fileSaveStripMenu5_Click);
            // 
            // uploadStripMenu5
            // 
            this.uploadStripMenu5.Name = "uploadStripMenu5";
            this.uploadStripMenu5.Size = new System.Drawing.Size(62, 20);
            this.uploadStripMenu5.Text = "Upload";
            this.uploadStripMenu5.Click += new System.EventHandler(this.uploadStripMenu5_Click);
            // 
            // downloadStripMenu5
            // 
            this.downloadStripMenu5.Name = "downloadStripMenu5";
            this.downloadStripMenu5.Size = new System.Drawing.Size(76, 20);
            this.downloadStripMenu5.Text = "Download";
            this.downloadStripMenu5.Click += new System.EventHandler(this.downloadStripMenu5_Click);
            // 
            // printStripMenu5
            // 
            this.printStripMenu5.Name = "printStripMenu5";
            this.printStripMenu5.Size = new System.Drawing.Size(60, 20);
            this.printStripMenu5.Text = "Print";
            this.printStripMenu5.Click += new System.EventHandler(this.printStripMenu5_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel4);
            this.groupBox5.Controls.Add(this.rbReleasePulse);
            this.groupBox5.Controls.Add(this.rbTestPulse);
            this.groupBox5.Location = new System.Drawing.Point(6, 32);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(340, 180);
            this.groupBox5.Text = "Pulse Output";
            this.groupBox5.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label50);
            this.panel4.Controls.Add(this.cmbPulseOut);
            this.panel4.Controls.Add(this.label52);
            this.panel4.Controls.Add(this.cmbPulseScale);
            this.panel4.Controls.Add(this.label55);
            this.panel4.Controls.Add(this.txtPulseWidth);
            this.panel4.Controls.Add(this.label59);
            this.panel4.Controls.Add(this.cmbPulseFrequency);
            this.panel4.Location = new System.Drawing.Point(3, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(334, 118);
            this.panel4.TabIndex = 0;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(5, 7);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(76, 13);
            this.label50.Text = "Pulse Output";
            this.label50.TabIndex = 0;
            // 
            // cmbPulseOut
            // 
            this.cmbPulseOut.FormattingEnabled = true;
            this.cmbPulseOut.Items.AddRange(new object[] {
            "Off",
            "On",
            "Test"});
            this.cmbPulseOut.Location = new System.Drawing.Point(140, 4);
            this.cmbPulseOut.Name = "cmbPulseOut";
            this.cmbPulseOut.Size = new System.Drawing.Size(120, 21);
            this.cmbPulseOut.TabIndex = 1;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(5, 35);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(70, 13);
            this.label52.Text = "Pulse Scale";
            this.label52.TabIndex = 2;
            // 
            // cmbPulseScale
            // 
            this.cmbPulseScale.FormattingEnabled = true;
            this.cmbPulseScale.Location = new System.Drawing.Point(140, 32);
            this.cmbPulseScale.Name = "cmbPulseScale";
            this.cmbPulseScale.Size = new System.Drawing.Size(120, 21);
            this.cmbPulseScale.TabIndex = 3;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(5, 63);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(100, 13);
            this.label55.Text = "Pulse Width (ms)";
            this.label55.TabIndex = 4;
            // 
            // txtPulseWidth
            // 
            this.txtPulseWidth.Location = new System.Drawing.Point(140, 60);
            this.txtPulseWidth.Name = "txtPulseWidth";
            this.txtPulseWidth.Size = new System.Drawing.Size(120, 20);
            this.txtPulseWidth.TabIndex = 5;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(5, 91);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(124, 13);
            this.label59.Text = "Pulse Frequency (Hz)";
            this.label59.TabIndex = 6;
            // 
            // cmbPulseFrequency
            // 
            this.cmbPulseFrequency.FormattingEnabled = true;
            this.cmbPulseFrequency.Location = new System.Drawing.Point(140, 88);
            this.cmbPulseFrequency.Name = "cmbPulseFrequency";
            this.cmbPulseFrequency.Size = new System.Drawing.Size(120, 21);
            this.cmbPulseFrequency.TabIndex = 7;
            // 
            // rbReleasePulse
            // 
            this.rbReleasePulse.AutoSize = true;
            this.rbReleasePulse.Location = new System.Drawing.Point(10, 145);
            this.rbReleasePulse.Name = "rbReleasePulse";
            this.rbReleasePulse.Size = new System.Drawing.Size(92, 17);
            this.rbReleasePulse.Text = "Normal Pulse";
            this.rbReleasePulse.TabIndex = 1;
            // 
            // rbTestPulse
            // 
            this.rbTestPulse.AutoSize = true;
            this.rbTestPulse.Location = new System.Drawing.Point(140, 145);
            this.rbTestPulse.Name = "rbTestPulse";
            this.rbTestPulse.Size = new System.Drawing.Size(80, 17);
            this.rbTestPulse.Text = "Test Pulse";
            this.rbTestPulse.TabIndex = 2;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.panel3);
            this.groupBox11.Location = new System.Drawing.Point(6, 220);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(340, 150);
            this.groupBox11.Text = "Analog Output";
            this.groupBox11.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label48);
            this.panel3.Controls.Add(this.rbAnalogOut1);
            this.panel3.Controls.Add(this.rbAnalogOut2);
            this.panel3.Controls.Add(this.rbAnalogOut3);
            this.panel3.Controls.Add(this.rbAnalogOut4);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.txtAnalogLow);
            this.panel3.Controls.Add(this.label19);
            this.panel3.Controls.Add(this.txtAnalogHigh);
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(334, 128);
            this.panel3.TabIndex = 0;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(5, 8);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(40, 13);
            this.label48.Text = "Source";
            this.label48.TabIndex = 0;
            // 
            // rbAnalogOut1
            // 
            this.rbAnalogOut1.AutoSize = true;
            this.rbAnalogOut1.Location = new System.Drawing.Point(60, 6);
            this.rbAnalogOut1.Name = "rbAnalogOut1";
            this.rbAnalogOut1.Size = new System.Drawing.Size(44, 17);
            this.rbAnalogOut1.Text = "Rate";
            this.rbAnalogOut1.TabIndex = 1;
            // 
            // rbAnalogOut2
            // 
            this.rbAnalogOut2.AutoSize = true;
            this.rbAnalogOut2.Location = new System.Drawing.Point(126, 6);
            this.rbAnalogOut2.Name = "rbAnalogOut2";
            this.rbAnalogOut2.Size = new System.Drawing.Size(44, 17);
            this.rbAnalogOut2.Text = "4 mA";
            this.rbAnalogOut2.TabIndex = 2;
            // 
            // rbAnalogOut3
            // 
            this.rbAnalogOut3.AutoSize = true;
            this.rbAnalogOut3.Location = new System.Drawing.Point(192, 6);
            this.rbAnalogOut3.Name = "rbAnalogOut3";
            this.rbAnalogOut3.Size = new System.Drawing.Size(50, 17);
            this.rbAnalogOut3.Text = "12 mA";
            this.rbAnalogOut3.TabIndex = 3;
            // 
            // rbAnalogOut4
            // 
            this.rbAnalogOut4.AutoSize = true;
            this.rbAnalogOut4.Location = new System.Drawing.Point(258, 6);
            this.rbAnalogOut4.Name = "rbAnalogOut4";
            this.rbAnalogOut4.Size = new System.Drawing.Size(50, 17);
            this.rbAnalogOut4.Text = "20 mA";
            this.rbAnalogOut4.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 41);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 13);
            this.label17.Text = "Analog Low";
            this.label17.TabIndex = 5;
            // 
            // txtAnalogLow
            // 
            this.txtAnalogLow.Location = new System.Drawing.Point(140, 38);
            this.txtAnalogLow.Name = "txtAnalogLow";
            this.txtAnalogLow.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogLow.TabIndex = 6;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 69);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 13);
            this.label19.Text = "Analog High";
            this.label19.TabIndex = 7;
            // 
            // txtAnalogHigh
            // 
            this.txtAnalogHigh.Location = new System.Drawing.Point(140, 66);
            this.txtAnalogHigh.Name = "txtAnalogHigh";
            this.txtAnalogHigh.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogHigh.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.rbAlarmOut1);
            this.groupBox1.Controls.Add(this.rbAlarmOut5);
            this.groupBox1.Location = new System.Drawing.Point(352, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(384, 200);
            this.groupBox1.Text = "Alarm Output";
            this.groupBox1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbAlarmOut0);
            this.panel2.Controls.Add(this.rbAlarmOut2);
            this.panel2.Controls.Add(this.rbAlarmOut4);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Controls.Add(this.label44);
            this.panel2.Controls.Add(this.txtAlarmLow);
            this.panel2.Controls.Add(this.label56);
            this.panel2.Controls.Add(this.txtAlarmHigh);
            this.panel2.Controls.Add(this.txtAlarmRate);
            this.panel2.Controls.Add(this.cmdGetRateAlarm);
            this.panel2.Controls.Add(this.cmdSetRateAlarm);
            this.panel2.Controls.Add(this.label57);
            this.panel2.Controls.Add(this.txtAlmTotSet);
            this.panel2.Controls.Add(this.txtAlarmTotal);
            this.panel2.Controls.Add(this.cmdGetTotalAlarm);
            this.panel2.Controls.Add(this.cmdSetTotalAlarm);
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(378, 140);
            this.panel2.TabIndex = 0;
            // 
            // rbAlarmOut0
            // 
            this.rbAlarmOut0.AutoSize = true;
            this.rbAlarmOut0.Location = new System.Drawing.Point(5, 6);
            this.rbAlarmOut0.Name = "rbAlarmOut0";
            this.rbAlarmOut0.Size = new System.Drawing.Size(38, 17);
            this.rbAlarmOut0.Text = "Off";
            this.rbAlarmOut0.TabIndex = 0;
            // 
            // rbAlarmOut2
            // 
            this.rbAlarmOut2.AutoSize = true;
            this.rbAlarmOut2.Location = new System.Drawing.Point(70, 6);
            this.rbAlarmOut2.Name = "rbAlarmOut2";
            this.rbAlarmOut2.Size = new System.Drawing.Size(74, 17);
            this.rbAlarmOut2.Text = "Rate High";
            this.rbAlarmOut2.TabIndex = 1;
            // 
            // rbAlarmOut4
            // 
            this.rbAlarmOut4.AutoSize = true;
            this.rbAlarmOut4.Location = new System.Drawing.Point(165, 6);
            this.rbAlarmOut4.Name = "rbAlarmOut4";
            this.rbAlarmOut4.Size = new System.Drawing.Size(50, 17);
            this.rbAlarmOut4.Text = "Total";
            this.rbAlarmOut4.TabIndex = 2;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(205, 34);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(58, 13);
            this.label58.Text = "New Value";
            this.label58.TabIndex = 3;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(5, 55);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(88, 13);
            this.label44.Text = "Low Rate Alarm";
            this.label44.TabIndex = 4;
            // 
            // txtAlarmLow
            // 
            this.txtAlarmLow.Location = new System.Drawing.Point(112, 52);
            this.txtAlarmLow.Name = "txtAlarmLow";
            this.txtAlarmLow.Size = new System.Drawing.Size(85, 20);
            this.txtAlarmLow.TabIndex = 5;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(5, 83);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(94, 13);
            this.label56.Text = "High Rate Alarm";
            this.label56.TabIndex = 6;
            // 
            // txtAlarmHigh
            // 
            this.txtAlarmHigh.Location = new System.Drawing.Point(112, 80);
            this.txtAlarmHigh.Name = "txtAlarmHigh";
            this.txtAlarmHigh.Size = new System.Drawing.Size(85, 20);
            this.txtAlarmHigh.TabIndex = 7;
            // 
            // txtAlarmRate
            // 
            this.txtAlarmRate.Location = new System.Drawing.Point(205, 80);
            this.txtAlarmRate.Name = "txtAlarmRate";
            this.txtAlarmRate.Size = new System.Drawing.Size(80, 20);
            this.txtAlarmRate.TabIndex = 8;
            // 
            // cmdGetRateAlarm
            // 
            this.cmdGetRateAlarm.Location = new System.Drawing.Point(290, 79);
            this.cmdGetRateAlarm.Name = "cmdGetRateAlarm";
            this.cmdGetRateAlarm.Size = new System.Drawing.Size(40, 23);
            this.cmdGetRateAlarm.Text = "Get";
            this.cmdGetRateAlarm.TabIndex = 9;
            this.cmdGetRateAlarm.Click += new System.EventHandler(this.cmdGetRateAlarm_Click);
            // 
            // cmdSetRateAlarm
            // 
            this.cmdSetRateAlarm.Location = new System.Drawing.Point(333, 79);
            this.cmdSetRateAlarm.Name = "cmdSetRateAlarm";
            this.cmdSetRateAlarm.Size = new System.Drawing.Size(40, 23);
            this.cmdSetRateAlarm.Text = "Set";
            this.cmdSetRateAlarm.TabIndex = 10;
            this.cmdSetRateAlarm.Click += new System.EventHandler(this.cmdSetRateAlarm_Click);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(5, 111);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(70, 13);
            this.label57.Text = "Total Alarm";
            this.label57.TabIndex = 11;
            // 
            // txtAlmTotSet
            // 
            this.txtAlmTotSet.Location = new System.Drawing.Point(112, 108);
            this.txtAlmTotSet.Name = "txtAlmTotSet";
            this.txtAlmTotSet.Size = new System.Drawing.Size(85, 20);
            this.txtAlmTotSet.TabIndex = 12;
            // 
            // txtAlarmTotal
            // 
            this.txtAlarmTotal.Location = new System.Drawing.Point(205, 108);
            this.txtAlarmTotal.Name = "txtAlarmTotal";
            this.txtAlarmTotal.Size = new System.Drawing.Size(80, 20);
            this.txtAlarmTotal.TabIndex = 13;
            // 
            // cmdGetTotalAlarm
            // 
            this.cmdGetTotalAlarm.Location = new System.Drawing.Point(290, 107);
            this.cmdGetTotalAlarm.Name = "cmdGetTotalAlarm";
            this.cmdGetTotalAlarm.Size = new System.Drawing.Size(40, 23);
            this.cmdGetTotalAlarm.Text = "Get";
            this.cmdGetTotalAlarm.TabIndex = 14;
            this.cmdGetTotalAlarm.Click += new System.EventHandler(this.cmdGetTotalAlarm_Click);
            // 
            // cmdSetTotalAlarm
            // 
            this.cmdSetTotalAlarm.Location = new System.Drawing.Point(333, 107);
            this.cmdSetTotalAlarm.Name = "cmdSetTotalAlarm";
            this.cmdSetTotalAlarm.Size = new System.Drawing.Size(40, 23);
            this.cmdSetTotalAlarm.Text = "Set";
            this.cmdSetTotalAlarm.TabIndex = 15;
            this.cmdSetTotalAlarm.Click += new System.EventHandler(this.cmdSetTotalAlarm_Click);
            // 
            // rbAlarmOut1
            // 
            this.rbAlarmOut1.AutoSize = true;
            this.rbAlarmOut1.Location = new System.Drawing.Point(10, 166);
            this.rbAlarmOut1.Name = "rbAlarmOut1";
            this.rbAlarmOut1.Size = new System.Drawing.Size(92, 17);
            this.rbAlarmOut1.Text = "Normal Alarm";
            this.rbAlarmOut1.TabIndex = 1;
            // 
            // rbAlarmOut5
            // 
            this.rbAlarmOut5.AutoSize = true;
            this.rbAlarmOut5.Location = new System.Drawing.Point(140, 166);
            this.rbAlarmOut5.Name = "rbAlarmOut5";
            this.rbAlarmOut5.Size = new System.Drawing.Size(80, 17);
            this.rbAlarmOut5.Text = "Test Alarm";
            this.rbAlarmOut5.TabIndex = 2;
            // 
            // lblTestPanel1
            // 
            this.lblTestPanel1.AutoSize = true;
            this.lblTestPanel1.Location = new System.Drawing.Point(775, 32);
            this.lblTestPanel1.Name = "lblTestPanel1";
            this.lblTestPanel1.Size = new System.Drawing.Size(64, 13);
            this.lblTestPanel1.Text = "Test Panel";
            this.lblTestPanel1.TabIndex = 4;
            // 
            // lblTestPanel2
            // 
            this.lblTestPanel2.AutoSize = true;
            this.lblTestPanel2.Location = new System.Drawing.Point(775, 54);
            this.lblTestPanel2.Name = "lblTestPanel2";
            this.lblTestPanel2.Size = new System.Drawing.Size(130, 13);
            this.lblTestPanel2.Text = "Pulse Function (4000)";
            this.lblTestPanel2.TabIndex = 5;
            // 
            // txtReg4000
            // 
            this.txtReg4000.Location = new System.Drawing.Point(775, 70);
            this.txtReg4000.Name = "txtReg4000";
            this.txtReg4000.Size = new System.Drawing.Size(60, 20);
            this.txtReg4000.TabIndex = 6;
            // 
            // btnGet4000
            // 
            this.btnGet4000.Location = new System.Drawing.Point(841, 69);
            this.btnGet4000.Name = "btnGet4000";
            this.btnGet4000.Size = new System.Drawing.Size(50, 23);
            this.btnGet4000.Text = "Get";
            this.btnGet4000.TabIndex = 7;
            this.btnGet4000.Click += new System.EventHandler(this.btnGet4000_Click);
            // 
            // lblTestPanel3
            // 
            this.lblTestPanel3.AutoSize = true;
            this.lblTestPanel3.Location = new System.Drawing.Point(775, 98);
            this.lblTestPanel3.Name = "lblTestPanel3";
            this.lblTestPanel3.Size = new System.Drawing.Size(142, 13);
            this.lblTestPanel3.Text = "Previous Pulse Function";
            this.lblTestPanel3.TabIndex = 8;
            // 
            // txt4000PrevValue
            // 
            this.txt4000PrevValue.Location = new System.Drawing.Point(775, 114);
            this.txt4000PrevValue.Name = "txt4000PrevValue";
            this.txt4000PrevValue.Size = new System.Drawing.Size(60, 20);
            this.txt4000PrevValue.TabIndex = 9;
            // 
            // lblTestPanel4
            // 
            this.lblTestPanel4.AutoSize = true;
            this.lblTestPanel4.Location = new System.Drawing.Point(775, 142);
            this.lblTestPanel4.Name = "lblTestPanel4";
            this.lblTestPanel4.Size = new System.Drawing.Size(112, 13);
            this.lblTestPanel4.Text = "Pulse Scale (4003)";
            this.lblTestPanel4.TabIndex = 10;
            // 
            // txtReg4003
            // 
            this.txtReg4003.Location = new System.Drawing.Point(775, 158);
            this.txtReg4003.Name = "txtReg4003";
            this.txtReg4003.Size = new System.Drawing.Size(60, 20);
            this.txtReg4003.TabIndex = 11;
            // 
            // btnGet4003
            // 
            this.btnGet4003.Location = new System.Drawing.Point(841, 157);
            this.btnGet4003.Name = "btnGet4003";
            this.btnGet4003.Size = new System.Drawing.Size(50, 23);
            this.btnGet4003.Text = "Get";
            this.btnGet4003.TabIndex = 12;
            this.btnGet4003.Click += new System.EventHandler(this.btnGet4003_Click);
            // 
            // lblTestPanel5
            // 
            this.lblTestPanel5.AutoSize = true;
            this.lblTestPanel5.Location = new System.Drawing.Point(775, 186);
            this.lblTestPanel5.Name = "lblTestPanel5";
            this.lblTestPanel5.Size = new System.Drawing.Size(130, 13);
            this.lblTestPanel5.Text = "Alarm Function (4011)";
            this.lblTestPanel5.TabIndex = 13;
            // 
            // txtReg4011
            // 
            this.txtReg4011.Location = new System.Drawing.Point(775, 202);
            this.txtReg4011.Name = "txtReg4011";
            this.txtReg4011.Size = new System.Drawing.Size(60, 20);
            this.txtReg4011.TabIndex = 14;
            // 
            // btnGet4011
            // 
            this.btnGet4011.Location = new System.Drawing.Point(841, 201);
            this.btnGet4011.Name = "btnGet4011";
            this.btnGet4011.Size = new System.Drawing.Size(50, 23);
            this.btnGet4011.Text = "Get";
            this.btnGet4011.TabIndex = 15;
            this.btnGet4011.Click += new System.EventHandler(this.btnGet4011_Click);
            // 
            // lblTestPanel6
            // 
            this.lblTestPanel6.AutoSize = true;
            this.lblTestPanel6.Location = new System.Drawing.Point(775, 230);
            this.lblTestPanel6.Name = "lblTestPanel6";
            this.lblTestPanel6.Size = new System.Drawing.Size(142, 13);
            this.lblTestPanel6.Text = "Previous Alarm Function";
            this.lblTestPanel6.TabIndex = 16;
            // 
            // txt4011PrevValue
            // 
            this.txt4011PrevValue.Location = new System.Drawing.Point(775, 246);
            this.txt4011PrevValue.Name = "txt4011PrevValue";
            this.txt4011PrevValue.Size = new System.Drawing.Size(60, 20);
            this.txt4011PrevValue.TabIndex = 17;
            // 
            // lblAlarmOut
            // 
            this.lblAlarmOut.AutoSize = true;
            this.lblAlarmOut.Location = new System.Drawing.Point(775, 274);
            this.lblAlarmOut.Name = "lblAlarmOut";
            this.lblAlarmOut.Size = new System.Drawing.Size(58, 13);
            this.lblAlarmOut.Text = "Alarm Out";
            this.lblAlarmOut.TabIndex = 18;
            // 
            // cmbAlarmOut
            // 
            this.cmbAlarmOut.FormattingEnabled = true;
            this.cmbAlarmOut.Location = new System.Drawing.Point(775, 290);
            this.cmbAlarmOut.Name = "cmbAlarmOut";
            this.cmbAlarmOut.Size = new System.Drawing.Size(120, 21);
            this.cmbAlarmOut.TabIndex = 19;
            // 
            // lblAnalogOut
            // 
            this.lblAnalogOut.AutoSize = true;
            this.lblAnalogOut.Location = new System.Drawing.Point(775, 318);
            this.lblAnalogOut.Name = "lblAnalogOut";
            this.lblAnalogOut.Size = new System.Drawing.Size(64, 13);
            this.lblAnalogOut.Text = "Analog Out";
            this.lblAnalogOut.TabIndex = 20;
            // 
            // cmbAnalogOut
            // 
            this.cmbAnalogOut.FormattingEnabled = true;
            this.cmbAnalogOut.Location = new System.Drawing.Point(775, 334);
            this.cmbAnalogOut.Name = "cmbAnalogOut";
            this.cmbAnalogOut.Size = new System.Drawing.Size(120, 21);
            this.cmbAnalogOut.TabIndex = 21;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label96);
            this.groupBox12.Controls.Add(this.label85);
            this.groupBox12.Controls.Add(this.textBox1);
            this.groupBox12.Controls.Add(this.label86);
            this.groupBox12.Controls.Add(this.textBox2);
            this.groupBox12.Controls.Add(this.label87);
            this.groupBox12.Controls.Add(this.textBox3);
            this.groupBox12.Controls.Add(this.button3);
            this.groupBox12.Location = new System.Drawing.Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(350, 150);
            this.groupBox12.Text = "Site";
            this.groupBox12.TabIndex = 0;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(10, 20);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(76, 13);
            this.label96.Text = "Site details";
            this.label96.TabIndex = 0;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(10, 45);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(58, 13);
            this.label85.Text = "Site Name";
            this.label85.TabIndex = 1;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(120, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 20);
            this.textBox1.TabIndex = 2;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(10, 72);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(58, 13);
            this.label86.Text = "Well Name";
            this.label86.TabIndex = 3;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(120, 69);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(200, 20);
            this.textBox2.TabIndex = 4;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(10, 99);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(52, 13);
            this.label87.Text = "Location";
            this.label87.TabIndex = 5;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(120, 96);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(200, 20);
            this.textBox3.TabIndex = 6;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(245, 121);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.Text = "Apply";
            this.button3.TabIndex = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label95);
            this.groupBox2.Controls.Add(this.label88);
            this.groupBox2.Controls.Add(this.textBox4);
            this.groupBox2.Controls.Add(this.label89);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.label90);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.label91);
            this.groupBox2.Controls.Add(this.comboBox3);
            this.groupBox2.Controls.Add(this.label92);
            this.groupBox2.Controls.Add(this.comboBox4);
            this.groupBox2.Controls.Add(this.label93);
            this.groupBox2.Controls.Add(this.textBox5);
            this.groupBox2.Controls.Add(this.label94);
            this.groupBox2.Controls.Add(this.comboBox5);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Location = new System.Drawing.Point(362, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(374, 250);
            this.groupBox2.Text = "Meter";
            this.groupBox2.TabIndex = 1;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(10, 20);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(82, 13);
            this.label95.Text = "Meter details";
            this.label95.TabIndex = 0;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(10, 45);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(58, 13);
            this.label88.Text = "Meter Tag";
            this.label88.TabIndex = 1;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(120, 42);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(150, 20);
            this.textBox4.TabIndex = 2;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(10, 72);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(64, 13);
            this.label89.Text = "Meter Type";
            this.label89.TabIndex = 3;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(120, 69);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 21);
            this.comboBox1.TabIndex = 4;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(10, 99);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(64, 13);
            this.label90.Text = "Meter Size";
            this.label90.TabIndex = 5;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(120, 96);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(150, 21);
            this.comboBox2.TabIndex = 6;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(10, 126);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(34, 13);
            this.label91.Text = "Fluid";
            this.label91.TabIndex = 7;
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(120, 123);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(150, 21);
            this.comboBox3.TabIndex = 8;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(10, 153);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(88, 13);
            this.label92.Text = "Flow Direction";
            this.label92.TabIndex = 9;
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(120, 150);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(150, 21);
            this.comboBox4.TabIndex = 10;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(10, 180);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(76, 13);
            this.label93.Text = "Meter Factor";
            this.label93.TabIndex = 11;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(120, 177);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(150, 20);
            this.textBox5.TabIndex = 12;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(10, 207);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(34, 13);
            this.label94.Text = "Units";
            this.label94.TabIndex = 13;
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(120, 204);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(150, 21);
            this.comboBox5.TabIndex = 14;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(280, 42);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 23);
            this.button4.Text = "Apply";
            this.button4.TabIndex = 15;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(280, 71);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(80, 23);
            this.button5.Text = "Clear";
            this.button5.TabIndex = 16;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(8, 8);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(106, 13);
            this.label107.Text = "Temperature Input";
            this.label107.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel6);
            this.groupBox3.Location = new System.Drawing.Point(6, 24);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(240, 120);
            this.groupBox3.Text = "";
            this.groupBox3.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label100);
            this.panel6.Controls.Add(this.cmbTemperature);
            this.panel6.Controls.Add(this.label101);
            this.panel6.Controls.Add(this.txtTempMin);
            this.panel6.Controls.Add(this.label102);
            this.panel6.Controls.Add(this.txtTempMax);
            this.panel6.Location = new System.Drawing.Point(3, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(234, 100);
            this.panel6.TabIndex = 0;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(5, 8);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(34, 13);
            this.label100.Text = "Units";
            this.label100.TabIndex = 0;
            // 
            // cmbTemperature
            // 
            this.cmbTemperature.FormattingEnabled = true;
            this.cmbTemperature.Items.AddRange(new object[] {
            "F",
            "C"});
            this.cmbTemperature.Location = new System.Drawing.Point(100, 5);
            this.cmbTemperature.Name = "cmbTemperature";
            this.cmbTemperature.Size = new System.Drawing.Size(110, 21);
            this.cmbTemperature.TabIndex = 1;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(5, 36);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(46, 13);
            this.label101.Text = "Minimum";
            this.label101.TabIndex = 2;
            // 
            // txtTempMin
            // 
            this.txtTempMin.Location = new System.Drawing.Point(100, 33);
            this.txtTempMin.Name = "txtTempMin";
            this.txtTempMin.Size = new System.Drawing.Size(110, 20);
            this.txtTempMin.TabIndex = 3;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(5, 64);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(46, 13);
            this.label102.Text = "Maximum";
            this.label102.TabIndex = 4;
            // 
            // txtTempMax
            // 
            this.txtTempMax.Location = new System.Drawing.Point(100, 61);
            this.txtTempMax.Name = "txtTempMax";
            this.txtTempMax.Size = new System.Drawing.Size(110, 20);
            this.txtTempMax.TabIndex = 5;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(8, 154);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(88, 13);
            this.label108.Text = "Pressure Input";
            this.label108.TabIndex = 2;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.panel7);
            this.groupBox13.Location = new System.Drawing.Point(6, 170);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(240, 120);
            this.groupBox13.Text = "";
            this.groupBox13.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label103);
            this.panel7.Controls.Add(this.cmbPressure);
            this.panel7.Controls.Add(this.label104);
            this.panel7.Controls.Add(this.txtPressureMin);
            this.panel7.Controls.Add(this.label105);
            this.panel7.Controls.Add(this.txtPressureMax);
            this.panel7.Location = new System.Drawing.Point(3, 16);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(234, 100);
            this.panel7.TabIndex = 0;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(5, 8);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(34, 13);
            this.label103.Text = "Units";
            this.label103.TabIndex = 0;
            // 
            // cmbPressure
            // 
            this.cmbPressure.FormattingEnabled = true;
            this.cmbPressure.Items.AddRange(new object[] {
            "PSIA",
            "BAR"});
            this.cmbPressure.Location = new System.Drawing.Point(100, 5);
            this.cmbPressure.Name = "cmbPressure";
            this.cmbPressure.Size = new System.Drawing.Size(110, 21);
            this.cmbPressure.TabIndex = 1;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(5, 36);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(46, 13);
            this.label104.Text = "Minimum";
            this.label104.TabIndex = 2;
            // 
            // txtPressureMin
            // 
            this.txtPressureMin.Location = new System.Drawing.Point(100, 33);
            this.txtPressureMin.Name = "txtPressureMin";
            this.txtPressureMin.Size = new System.Drawing.Size(110, 20);
            this.txtPressureMin.TabIndex = 3;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(5, 64);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(46, 13);
            this.label105.Text = "Maximum";
            this.label105.TabIndex = 4;
            // 
            // txtPressureMax
            // 
            this.txtPressureMax.Location = new System.Drawing.Point(100, 61);
            this.txtPressureMax.Name = "txtPressureMax";
            this.txtPressureMax.Size = new System.Drawing.Size(110, 20);
            this.txtPressureMax.TabIndex = 5;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(258, 8);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(124, 13);
            this.label109.Text = "Reference Conditions";
            this.label109.TabIndex = 4;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.panel8);
            this.groupBox14.Location = new System.Drawing.Point(256, 24);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(480, 240);
            this.groupBox14.Text = "";
            this.groupBox14.TabIndex = 5;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label106);
            this.panel8.Controls.Add(this.cmbRefConditions);
            this.panel8.Controls.Add(this.lblRefTemp);
            this.panel8.Controls.Add(this.txtRefTemp);
            this.panel8.Controls.Add(this.labelRefTemp);
            this.panel8.Controls.Add(this.lblRefPres);
            this.panel8.Controls.Add(this.txtRefPres);
            this.panel8.Controls.Add(this.labelRefPres);
            this.panel8.Controls.Add(this.lblRefDensity);
            this.panel8.Controls.Add(this.txtRefDensity);
            this.panel8.Controls.Add(this.lblDensityUnits);
            this.panel8.Controls.Add(this.cmbDensityUnits);
            this.panel8.Controls.Add(this.lblRefZ);
            this.panel8.Controls.Add(this.textBox6);
            this.panel8.Controls.Add(this.lblDefaultZ);
            this.panel8.Controls.Add(this.textBox7);
            this.panel8.Controls.Add(this.btnUseDefaultZ);
            this.panel8.Location = new System.Drawing.Point(3, 16);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(474, 218);
            this.panel8.TabIndex = 0;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(5, 8);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(52, 13);
            this.label106.Text = "Standard";
            this.label106.TabIndex = 0;
            // 
            // cmbRefConditions
            // 
            this.cmbRefConditions.FormattingEnabled = true;
            this.cmbRefConditions.Items.AddRange(new object[] {
            "NIST",
            "OIML",
            "SIRIM",
            "ASIAN",
            "NORMAL",
            "USER DEFINED"});
            this.cmbRefConditions.Location = new System.Drawing.Point(160, 5);
            this.cmbRefConditions.Name = "cmbRefConditions";
            this.cmbRefConditions.Size = new System.Drawing.Size(150, 21);
            this.cmbRefConditions.TabIndex = 1;
            this.cmbRefConditions.SelectedIndexChanged += new System.EventHandler(this.cmbRefConditions_SelectedIndexChanged);
            // 
            // lblRefTemp
            // 
            this.lblRefTemp.AutoSize = true;
            this.lblRefTemp.Location = new System.Drawing.Point(5, 36);
            this.lblRefTemp.Name = "lblRefTemp";
            this.lblRefTemp.Size = new System.Drawing.Size(130, 13);
            this.lblRefTemp.Text = "Reference Temperature";
            this.lblRefTemp.TabIndex = 2;
            // 
            // txtRefTemp
            // 
            this.txtRefTemp.Location = new System.Drawing.Point(160, 33);
            this.txtRefTemp.Name = "txtRefTemp";
            this.txtRefTemp.Size = new System.Drawing.Size(100, 20);
            this.txtRefTemp.TabIndex = 3;
            // 
            // labelRefTemp
            // 
            this.labelRefTemp.AutoSize = true;
            this.labelRefTemp.Location = new System.Drawing.Point(266, 36);
            this.labelRefTemp.Name = "labelRefTemp";
            this.labelRefTemp.Size = new System.Drawing.Size(13, 13);
            this.labelRefTemp.Text = "F";
            this.labelRefTemp.TabIndex = 4;
            // 
            // lblRefPres
            // 
            this.lblRefPres.AutoSize = true;
            this.lblRefPres.Location = new System.Drawing.Point(5, 64);
            this.lblRefPres.Name = "lblRefPres";
            this.lblRefPres.Size = new System.Drawing.Size(112, 13);
            this.lblRefPres.Text = "Reference Pressure";
            this.lblRefPres.TabIndex = 5;
            // 
            // txtRefPres
            // 
            this.txtRefPres.Location = new System.Drawing.Point(160, 61);
            this.txtRefPres.Name = "txtRefPres";
            this.txtRefPres.Size = new System.Drawing.Size(100, 20);
            this.txtRefPres.TabIndex = 6;
            // 
            // labelRefPres
            // 
            this.labelRefPres.AutoSize = true;
            this.labelRefPres.Location = new System.Drawing.Point(266, 64);
            this.labelRefPres.Name = "labelRefPres";
            this.labelRefPres.Size = new System.Drawing.Size(35, 13);
            this.labelRefPres.Text = "PSIA";
            this.labelRefPres.TabIndex = 7;
            // 
            // lblRefDensity
            // 
            this.lblRefDensity.AutoSize = true;
            this.lblRefDensity.Location = new System.Drawing.Point(5, 92);
            this.lblRefDensity.Name = "lblRefDensity";
            this.lblRefDensity.Size = new System.Drawing.Size(106, 13);
            this.lblRefDensity.Text = "Reference Density";
            this.lblRefDensity.TabIndex = 8;
            // 
            // txtRefDensity
            // 
            this.txtRefDensity.Location = new System.Drawing.Point(160, 89);
            this.txtRefDensity.Name = "txtRefDensity";
            this.txtRefDensity.Size = new System.Drawing.Size(100, 20);
            this.txtRefDensity.TabIndex = 9;
            // 
            // lblDensityUnits
            // 
            this.lblDensityUnits.AutoSize = true;
            this.lblDensityUnits.Location = new System.Drawing.Point(5, 120);
            this.lblDensityUnits.Name = "lblDensityUnits";
            this.lblDensityUnits.Size = new System.Drawing.Size(82, 13);
            this.lblDensityUnits.Text = "Density Units";
            this.lblDensityUnits.TabIndex = 10;
            // 
            // cmbDensityUnits
            // 
            this.cmbDensityUnits.FormattingEnabled = true;
            this.cmbDensityUnits.Items.AddRange(new object[] {
            "lb/ft3",
            "kg/m3"});
            this.cmbDensityUnits.Location = new System.Drawing.Point(160, 117);
            this.cmbDensityUnits.Name = "cmbDensityUnits";
            this.cmbDensityUnits.Size = new System.Drawing.Size(100, 21);
            this.cmbDensityUnits.TabIndex = 11;
            // 
            // lblRefZ
            // 
            this.lblRefZ.AutoSize = true;
            this.lblRefZ.Location = new System.Drawing.Point(5, 148);
            this.lblRefZ.Name = "lblRefZ";
            this.lblRefZ.Size = new System.Drawing.Size(70, 13);
            this.lblRefZ.Text = "Reference Z";
            this.lblRefZ.TabIndex = 12;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(160, 145);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(100, 20);
            this.textBox6.TabIndex = 13;
            // 
            // lblDefaultZ
            // 
            this.lblDefaultZ.AutoSize = true;
            this.lblDefaultZ.Location = new System.Drawing.Point(5, 176);
            this.lblDefaultZ.Name = "lblDefaultZ";
            this.lblDefaultZ.Size = new System.Drawing.Size(58, 13);
            this.lblDefaultZ.Text = "Default Z";
            this.lblDefaultZ.TabIndex = 14;
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(160, 173);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(100, 20);
            this.textBox7.TabIndex = 15;
            // 
            // btnUseDefaultZ
            // 
            this.btnUseDefaultZ.Location = new System.Drawing.Point(270, 172);
            this.btnUseDefaultZ.Name = "btnUseDefaultZ";
            this.btnUseDefaultZ.Size = new System.Drawing.Size(110, 23);
            this.btnUseDefaultZ.Text = "Use Default Z";
            this.btnUseDefaultZ.TabIndex = 16;
            // 
            // btnCalibrateInputs
            // 
            this.btnCalibrateInputs.Location = new System.Drawing.Point(256, 274);
            this.btnCalibrateInputs.Name = "btnCalibrateInputs";
            this.btnCalibrateInputs.Size = new System.Drawing.Size(130, 23);
            this.btnCalibrateInputs.Text = "Calibrate Inputs";
            this.btnCalibrateInputs.TabIndex = 6;
            this.btnCalibrateInputs.Click += new System.EventHandler(this.btnCalibrateInputs_Click);
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(12, 12);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(106, 13);
            this.label110.Text = "Input calibration";
            this.label110.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.Text = "Flow Total";
            this.label3.TabIndex = 0;
            // 
            // tbFlowTotalPM
            // 
            this.tbFlowTotalPM.Location = new System.Drawing.Point(140, 16);
            this.tbFlowTotalPM.Name = "tbFlowTotalPM";
            this.tbFlowTotalPM.ReadOnly = true;
            this.tbFlowTotalPM.Size = new System.Drawing.Size(130, 20);
            this.tbFlowTotalPM.TabIndex = 1;
            // 
            // lblFlowTotalUnits
            // 
            this.lblFlowTotalUnits.AutoSize = true;
            this.lblFlowTotalUnits.Location = new System.Drawing.Point(278, 19);
            this.lblFlowTotalUnits.Name = "lblFlowTotalUnits";
            this.lblFlowTotalUnits.Size = new System.Drawing.Size(60, 13);
            this.lblFlowTotalUnits.Text = "-";
            this.lblFlowTotalUnits.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 47);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 13);
            this.label16.Text = "Flow Rate";
            this.label16.TabIndex = 3;
            // 
            // tbFlowRatePM
            // 
            this.tbFlowRatePM.Location = new System.Drawing.Point(140, 44);
            this.tbFlowRatePM.Name = "tbFlowRatePM";
            this.tbFlowRatePM.ReadOnly = true;
            this.tbFlowRatePM.Size = new System.Drawing.Size(130, 20);
            this.tbFlowRatePM.TabIndex = 4;
            // 
            // lblFlowRateUnits
            // 
            this.lblFlowRateUnits.AutoSize = true;
            this.lblFlowRateUnits.Location = new System.Drawing.Point(278, 47);
            this.lblFlowRateUnits.Name = "lblFlowRateUnits";
            this.lblFlowRateUnits.Size = new System.Drawing.Size(60, 13);
            this.lblFlowRateUnits.Text = "-";
            this.lblFlowRateUnits.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 75);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(106, 13);
            this.label18.Text = "Current Day Total";
            this.label18.TabIndex = 6;
            // 
            // tbCurrDayTotalPM
            // 
            this.tbCurrDayTotalPM.Location = new System.Drawing.Point(140, 72);
            this.tbCurrDayTotalPM.Name = "tbCurrDayTotalPM";
            this.tbCurrDayTotalPM.ReadOnly = true;
            this.tbCurrDayTotalPM.Size = new System.Drawing.Size(130, 20);
            this.tbCurrDayTotalPM.TabIndex = 7;
            // 
            // lblCurrDayTotalUnits
            // 
            this.lblCurrDayTotalUnits.AutoSize = true;
            this.lblCurrDayTotalUnits.Location = new System.Drawing.Point(278, 75);
            this.lblCurrDayTotalUnits.Name = "lblCurrDayTotalUnits";
            this.lblCurrDayTotalUnits.Size = new System.Drawing.Size(60, 13);
            this.lblCurrDayTotalUnits.Text = "-";
            this.lblCurrDayTotalUnits.TabIndex = 8;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 103);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 13);
            this.label14.Text = "Previous Day Total";
            this.label14.TabIndex = 9;
            // 
            // tbPrevDayTotalPM
            // 
            this.tbPrevDayTotalPM.Location = new System.Drawing.Point(140, 100);
            this.tbPrevDayTotalPM.Name = "tbPrevDayTotalPM";
            this.tbPrevDayTotalPM.ReadOnly = true;
            this.tbPrevDayTotalPM.Size = new System.Drawing.Size(130, 20);
            this.tbPrevDayTotalPM.TabIndex = 10;
            // 
            // lblPrevDayTotalUnits
            // 
            this.lblPrevDayTotalUnits.AutoSize = true;
            this.lblPrevDayTotalUnits.Location = new System.Drawing.Point(278, 103);
            this.lblPrevDayTotalUnits.Name = "lblPrevDayTotalUnits";
            this.lblPrevDayTotalUnits.Size = new System.Drawing.Size(60, 13);
            this.lblPrevDayTotalUnits.Text = "-";
            this.lblPrevDayTotalUnits.TabIndex = 11;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 131);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.Text = "Grand Total";
            this.label20.TabIndex = 12;
            // 
            // tbGrandTotalPM
            // 
            this.tbGrandTotalPM.Location = new System.Drawing.Point(140, 128);
            this.tbGrandTotalPM.Name = "tbGrandTotalPM";
            this.tbGrandTotalPM.ReadOnly = true;
            this.tbGrandTotalPM.Size = new System.Drawing.Size(130, 20);
            this.tbGrandTotalPM.TabIndex = 13;
            // 
            // lblGrandTotalUnits
            // 
            this.lblGrandTotalUnits.AutoSize = true;
            this.lblGrandTotalUnits.Location = new System.Drawing.Point(278, 131);
            this.lblGrandTotalUnits.Name = "lblGrandTotalUnits";
            this.lblGrandTotalUnits.Size = new System.Drawing.Size(60, 13);
            this.lblGrandTotalUnits.Text = "-";
            this.lblGrandTotalUnits.TabIndex = 14;
            // 
            // cmdReadRate
            // 
            this.cmdReadRate.Location = new System.Drawing.Point(360, 43);
            this.cmdReadRate.Name = "cmdReadRate";
            this.cmdReadRate.Size = new System.Drawing.Size(100, 23);
            this.cmdReadRate.Text = "Read Rate";
            this.cmdReadRate.TabIndex = 15;
            this.cmdReadRate.Click += new System.EventHandler(this.cmdReadRate_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 164);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(70, 13);
            this.label42.Text = "Auto Update";
            this.label42.TabIndex = 16;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 187);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 13);
            this.label21.Text = "Refresh Rate (s)";
            this.label21.TabIndex = 17;
            // 
            // txtResfreshRatePM
            // 
            this.txtResfreshRatePM.Location = new System.Drawing.Point(140, 184);
            this.txtResfreshRatePM.Name = "txtResfreshRatePM";
            this.txtResfreshRatePM.Size = new System.Drawing.Size(60, 20);
            this.txtResfreshRatePM.Text = "5";
            this.txtResfreshRatePM.TabIndex = 18;
            // 
            // btnUpdateReadings
            // 
            this.btnUpdateReadings.Location = new System.Drawing.Point(12, 214);
            this.btnUpdateReadings.Name = "btnUpdateReadings";
            this.btnUpdateReadings.Size = new System.Drawing.Size(120, 23);
            this.btnUpdateReadings.Text = "Update Readings";
            this.btnUpdateReadings.TabIndex = 19;
            this.btnUpdateReadings.Click += new System.EventHandler(this.btnUpdateReadings_Click);
            // 
            // btnStartAutoUpdate
            // 
            this.btnStartAutoUpdate.Location = new System.Drawing.Point(140, 214);
            this.btnStartAutoUpdate.Name = "btnStartAutoUpdate";
            this.btnStartAutoUpdate.Size = new System.Drawing.Size(120, 23);
            this.btnStartAutoUpdate.Text = "Start Auto Update";
            this.btnStartAutoUpdate.TabIndex = 20;
            this.btnStartAutoUpdate.Click += new System.EventHandler(this.btnStartAutoUpdate_Click);
            // 
            // btnStopAutoUpdate
            // 
            this.btnStopAutoUpdate.Enabled = false;
            this.btnStopAutoUpdate.Location = new System.Drawing.Point(268, 214);
            this.btnStopAutoUpdate.Name = "btnStopAutoUpdate";
            this.btnStopAutoUpdate.Size = new System.Drawing.Size(120, 23);
            this.btnStopAutoUpdate.Text = "Stop Auto Update";
            this.btnStopAutoUpdate.TabIndex = 21;
            this.btnStopAutoUpdate.Click += new System.EventHandler(this.btnStopAutoUpdate_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label79);
            this.groupBox9.Controls.Add(this.txtFHCode);
            this.groupBox9.Controls.Add(this.label66);
            this.groupBox9.Controls.Add(this.txtAFCode);
            this.groupBox9.Controls.Add(this.label80);
            this.groupBox9.Controls.Add(this.txtFaultHistory);
            this.groupBox9.Controls.Add(this.txtActiveFaults);
            this.groupBox9.Location = new System.Drawing.Point(6, 250);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(740, 190);
            this.groupBox9.Text = "Faults";
            this.groupBox9.TabIndex = 22;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(10, 25);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(82, 13);
            this.label79.Text = "Fault History";
            this.label79.TabIndex = 0;
            // 
            // txtFHCode
            // 
            this.txtFHCode.Location = new System.Drawing.Point(110, 22);
            this.txtFHCode.Name = "txtFHCode";
            this.txtFHCode.ReadOnly = true;
            this.txtFHCode.Size = new System.Drawing.Size(100, 20);
            this.txtFHCode.TabIndex = 1;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(375, 25);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(82, 13);
            this.label66.Text = "Active Faults";
            this.label66.TabIndex = 2;
            // 
            // txtAFCode
            // 
            this.txtAFCode.Location = new System.Drawing.Point(475, 22);
            this.txtAFCode.Name = "txtAFCode";
            this.txtAFCode.ReadOnly = true;
            this.txtAFCode.Size = new System.Drawing.Size(100, 20);
            this.txtAFCode.TabIndex = 3;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(10, 52);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(76, 13);
            this.label80.Text = "Descriptions";
            this.label80.TabIndex = 4;
            // 
            // txtFaultHistory
            // 
            this.txtFaultHistory.Location = new System.Drawing.Point(10, 70);
            this.txtFaultHistory.Multiline = true;
            this.txtFaultHistory.Name = "txtFaultHistory";
            this.txtFaultHistory.ReadOnly = true;
            this.txtFaultHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFaultHistory.Size = new System.Drawing.Size(355, 110);
            this.txtFaultHistory.TabIndex = 5;
            // 
            // txtActiveFaults
            // 
            this.txtActiveFaults.Location = new System.Drawing.Point(375, 70);
            this.txtActiveFaults.Multiline = true;
            this.txtActiveFaults.Name = "txtActiveFaults";
            this.txtActiveFaults.ReadOnly = true;
            this.txtActiveFaults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtActiveFaults.Size = new System.Drawing.Size(355, 110);
            this.txtActiveFaults.TabIndex = 6;
            // 
            // menuStrip7
            // 
            this.menuStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileOpenToolStripMenuItem,
            this.fileSaveToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printScreenToolStripMenuItem});
            this.menuStrip7.Location = new System.Drawing.Point(3, 27);
            this.menuStrip7.Name = "menuStrip7";
            this.menuStrip7.Size = new System.Drawing.Size(750, 24);
            this.menuStrip7.TabIndex = 0;
            // 
            // menuStrip6
            // 
            this.menuStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadNewToolStripMenuItem,
            this.downloadAllToolStripMenuItem,
            this.markAsReadToolStripMenuItem,
            this.clearSelectedLogToolStripMenuItem});
            this.menuStrip6.Location = new System.Drawing.Point(3, 3);
            this.menuStrip6.Name = "menuStrip6";
            this.menuStrip6.Size = new System.Drawing.Size(750, 24);
            this.menuStrip6.TabIndex = 1;
            // 
            // downloadNewToolStripMenuItem
            // 
            this.downloadNewToolStripMenuItem.Name = "downloadNewToolStripMenuItem";
            this.downloadNewToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.downloadNewToolStripMenuItem.Text = "Download New";
            this.downloadNewToolStripMenuItem.Click += new System.EventHandler(this.downloadNewToolStripMenuItem_Click);
            // 
            // downloadAllToolStripMenuItem
            // 
            this.downloadAllToolStripMenuItem.Name = "downloadAllToolStripMenuItem";
            this.downloadAllToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.downloadAllToolStripMenuItem.Text = "Download All";
            this.downloadAllToolStripMenuItem.Click += new System.EventHandler(this.downloadAllToolStripMenuItem_Click);
            // 
            // markAsReadToolStripMenuItem
            // 
            this.markAsReadToolStripMenuItem.Name = "markAsReadToolStripMenuItem";
            this.markAsReadToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.markAsReadToolStripMenuItem.Text = "Mark as Read";
            // 
            // clearSelectedLogToolStripMenuItem
            // 
            this.clearSelectedLogToolStripMenuItem.Name = "clearSelectedLogToolStripMenuItem";
            this.clearSelectedLogToolStripMenuItem.Size = new System.Drawing.Size(146, 20);
            this.clearSelectedLogToolStripMenuItem.Text = "Clear Selected Log";
            // 
            // fileOpenToolStripMenuItem
            // 
            this.fileOpenToolStripMenuItem.Name = "fileOpenToolStripMenuItem";
            this.fileOpenToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.fileOpenToolStripMenuItem.Text = "File Open";
            this.fileOpenToolStripMenuItem.Click += new System.EventHandler(this.fileOpenToolStripMenuItem_Click);
            // 
            // fileSaveToolStripMenuItem
            // 
            this.fileSaveToolStripMenuItem.Name = "fileSaveToolStripMenuItem";
            this.fileSaveToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.fileSaveToolStripMenuItem.Text = "File Save";
            this.fileSaveToolStripMenuItem.Click += new System.EventHandler(this.fileSaveToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printScreenToolStripMenuItem
            // 
            this.printScreenToolStripMenuItem.Name = "printScreenToolStripMenuItem";
            this.printScreenToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.printScreenToolStripMenuItem.Text = "Print Screen";
            // 
            // cmbLogType
            // 
            this.cmbLogType.FormattingEnabled = true;
            this.cmbLogType.Items.AddRange(new object[] {
            "Select Log",
            "Hourly Log",
            "Daily Log",
            "Event Log"});
            this.cmbLogType.Location = new System.Drawing.Point(8, 68);
            this.cmbLogType.Name = "cmbLogType";
            this.cmbLogType.Size = new System.Drawing.Size(150, 21);
            this.cmbLogType.Text = "Select Log";
            this.cmbLogType.TabIndex = 2;
            this.cmbLogType.SelectedIndexChanged += new System.EventHandler(this.cmbLogType_SelectedIndexChanged);
            // 
            // btnEnlarge
            // 
            this.btnEnlarge.Location = new System.Drawing.Point(166, 67);
            this.btnEnlarge.Name = "btnEnlarge";
            this.btnEnlarge.Size = new System.Drawing.Size(100, 23);
            this.btnEnlarge.Text = "Enlarge Chart";
            this.btnEnlarge.TabIndex = 3;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label72);
            this.groupBox6.Controls.Add(this.lblHourlyLog);
            this.groupBox6.Controls.Add(this.label73);
            this.groupBox6.Controls.Add(this.lblDailyLog);
            this.groupBox6.Controls.Add(this.label74);
            this.groupBox6.Controls.Add(this.lblEventLog);
            this.groupBox6.Location = new System.Drawing.Point(280, 60);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(466, 38);
            this.groupBox6.Text = "Log Pointers";
            this.groupBox6.TabIndex = 4;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(10, 16);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(46, 13);
            this.label72.Text = "Hourly:";
            this.label72.TabIndex = 0;
            // 
            // lblHourlyLog
            // 
            this.lblHourlyLog.AutoSize = true;
            this.lblHourlyLog.Location = new System.Drawing.Point(60, 16);
            this.lblHourlyLog.Name = "lblHourlyLog";
            this.lblHourlyLog.Size = new System.Drawing.Size(13, 13);
            this.lblHourlyLog.Text = "-";
            this.lblHourlyLog.TabIndex = 1;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(160, 16);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(40, 13);
            this.label73.Text = "Daily:";
            this.label73.TabIndex = 2;
            // 
            // lblDailyLog
            // 
            this.lblDailyLog.AutoSize = true;
            this.lblDailyLog.Location = new System.Drawing.Point(210, 16);
            this.lblDailyLog.Name = "lblDailyLog";
            this.lblDailyLog.Size = new System.Drawing.Size(13, 13);
            this.lblDailyLog.Text = "-";
            this.lblDailyLog.TabIndex = 3;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(310, 16);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(40, 13);
            this.label74.Text = "Event:";
            this.label74.TabIndex = 4;
            // 
            // lblEventLog
            // 
            this.lblEventLog.AutoSize = true;
            this.lblEventLog.Location = new System.Drawing.Point(360, 16);
            this.lblEventLog.Name = "lblEventLog";
            this.lblEventLog.Size = new System.Drawing.Size(13, 13);
            this.lblEventLog.Text = "-";
            this.lblEventLog.TabIndex = 5;
            // 
            // gvHourlyLog
            // 
            this.gvHourlyLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gvRecNo,
            this.gvDate,
            this.gvTime,
            this.gvTotalFlow,
            this.gvRunTime});
            this.gvHourlyLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvHourlyLog.Location = new System.Drawing.Point(8, 104);
            this.gvHourlyLog.Name = "gvHourlyLog";
            this.gvHourlyLog.Size = new System.Drawing.Size(340, 352);
            this.gvHourlyLog.TabIndex = 5;
            // 
            // gvRecNo
            // 
            this.gvRecNo.DataPropertyName = "RecNo";
            this.gvRecNo.HeaderText = "Record";
            this.gvRecNo.Name = "gvRecNo";
            this.gvRecNo.Width = 55;
            // 
            // gvDate
            // 
            this.gvDate.DataPropertyName = "Date";
            this.gvDate.HeaderText = "Date";
            this.gvDate.Name = "gvDate";
            this.gvDate.Width = 65;
            // 
            // gvTime
            // 
            this.gvTime.DataPropertyName = "Time";
            this.gvTime.HeaderText = "Time";
            this.gvTime.Name = "gvTime";
            this.gvTime.Width = 50;
            // 
            // gvTotalFlow
            // 
            this.gvTotalFlow.DataPropertyName = "Flow Volume";
            this.gvTotalFlow.HeaderText = "Flow Volume";
            this.gvTotalFlow.Name = "gvTotalFlow";
            this.gvTotalFlow.Width = 65;
            // 
            // gvRunTime
            // 
            this.gvRunTime.DataPropertyName = "Run Time";
            this.gvRunTime.HeaderText = "Run Time";
            this.gvRunTime.Name = "gvRunTime";
            this.gvRunTime.Width = 62;
            // 
            // chartHourly
            // 
            chartArea1.Name = "ChartArea1";
            this.chartHourly.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chartHourly.Legends.Add(legend1);
            this.chartHourly.Location = new System.Drawing.Point(354, 104);
            this.chartHourly.Name = "chartHourly";
            this.chartHourly.Size = new System.Drawing.Size(392, 292);
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series1.Legend = "Legend1";
            series1.Name = "Flow Volume";
            this.chartHourly.Series.Add(series1);
            this.chartHourly.TabIndex = 6;
            // 
            // gvDailyLog
            // 
            this.gvDailyLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13});
            this.gvDailyLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDailyLog.Location = new System.Drawing.Point(8, 104);
            this.gvDailyLog.Name = "gvDailyLog";
            this.gvDailyLog.Size = new System.Drawing.Size(340, 352);
            this.gvDailyLog.Visible = false;
            this.gvDailyLog.TabIndex = 7;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "RecNo";
            this.dataGridViewTextBoxColumn9.HeaderText = "Record";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 55;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Date";
            this.dataGridViewTextBoxColumn10.HeaderText = "Date";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 65;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "Time";
            this.dataGridViewTextBoxColumn11.HeaderText = "Time";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Width = 50;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "Flow Volume";
            this.dataGridViewTextBoxColumn12.HeaderText = "Flow Volume";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 65;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "Run Time";
            this.dataGridViewTextBoxColumn13.HeaderText = "Run Time";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.Width = 62;
            // 
            // chartDaily
            // 
            chartArea2.Name = "ChartArea1";
            this.chartDaily.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chartDaily.Legends.Add(legend2);
            this.chartDaily.Location = new System.Drawing.Point(354, 104);
            this.chartDaily.Name = "chartDaily";
            this.chartDaily.Size = new System.Drawing.Size(392, 292);
            this.chartDaily.Visible = false;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series2.Legend = "Legend1";
            series2.Name = "Flow Volume";
            this.chartDaily.Series.Add(series2);
            this.chartDaily.TabIndex = 8;
            // 
            // grpPointsRange
            // 
            this.grpPointsRange.Controls.Add(this.lblPointsFrom);
            this.grpPointsRange.Controls.Add(this.txtPointsFrom);
            this.grpPointsRange.Controls.Add(this.lblPointsTo);
            this.grpPointsRange.Controls.Add(this.txtPointsTo);
            this.grpPointsRange.Controls.Add(this.btnRedraw);
            this.grpPointsRange.Location = new System.Drawing.Point(354, 402);
            this.grpPointsRange.Name = "grpPointsRange";
            this.grpPointsRange.Size = new System.Drawing.Size(392, 54);
            this.grpPointsRange.Text = "Points Range";
            this.grpPointsRange.TabIndex = 9;
            // 
            // lblPointsFrom
            // 
            this.lblPointsFrom.AutoSize = true;
            this.lblPointsFrom.Location = new System.Drawing.Point(10, 25);
            this.lblPointsFrom.Name = "lblPointsFrom";
            this.lblPointsFrom.Size = new System.Drawing.Size(28, 13);
            this.lblPointsFrom.Text = "From";
            this.lblPointsFrom.TabIndex = 0;
            // 
            // txtPointsFrom
            // 
            this.txtPointsFrom.Location = new System.Drawing.Point(50, 22);
            this.txtPointsFrom.Name = "txtPointsFrom";
            this.txtPointsFrom.Size = new System.Drawing.Size(70, 20);
            this.txtPointsFrom.TabIndex = 1;
            // 
            // lblPointsTo
            // 
            this.lblPointsTo.AutoSize = true;
            this.lblPointsTo.Location = new System.Drawing.Point(140, 25);
            this.lblPointsTo.Name = "lblPointsTo";
            this.lblPointsTo.Size = new System.Drawing.Size(20, 13);
            this.lblPointsTo.Text = "To";
            this.lblPointsTo.TabIndex = 2;
            // 
            // txtPointsTo
            // 
            this.txtPointsTo.Location = new System.Drawing.Point(170, 22);
            this.txtPointsTo.Name = "txtPointsTo";
            this.txtPointsTo.Size = new System.Drawing.Size(70, 20);
            this.txtPointsTo.TabIndex = 3;
            // 
            // btnRedraw
            // 
            this.btnRedraw.Location = new System.Drawing.Point(260, 21);
            this.btnRedraw.Name = "btnRedraw";
            this.btnRedraw.Size = new System.Drawing.Size(80, 23);
            this.btnRedraw.Text = "Redraw";
            this.btnRedraw.TabIndex = 4;
            // 
            // grpPointsRangeD
            // 
            this.grpPointsRangeD.Controls.Add(this.lblPointsFromD);
            this.grpPointsRangeD.Controls.Add(this.txtPointsFromD);
            this.grpPointsRangeD.Controls.Add(this.lblPointsToD);
            this.grpPointsRangeD.Controls.Add(this.txtPointsToD);
            this.grpPointsRangeD.Controls.Add(this.btnRedrawD);
            this.grpPointsRangeD.Location = new System.Drawing.Point(354, 402);
            this.grpPointsRangeD.Name = "grpPointsRangeD";
            this.grpPointsRangeD.Size = new System.Drawing.Size(392, 54);
            this.grpPointsRangeD.Text = "Points Range";
            this.grpPointsRangeD.Visible = false;
            this.grpPointsRangeD.TabIndex = 10;
            // 
            // lblPointsFromD
            // 
            this.lblPointsFromD.AutoSize = true;
            this.lblPointsFromD.Location = new System.Drawing.Point(10, 25);
            this.lblPointsFromD.Name = "lblPointsFromD";
            this.lblPointsFromD.Size = new System.Drawing.Size(28, 13);
            this.lblPointsFromD.Text = "From";
            this.lblPointsFromD.TabIndex = 0;
            // 
            // txtPointsFromD
            // 
            this.txtPointsFromD.Location = new System.Drawing.Point(50, 22);
            this.txtPointsFromD.Name = "txtPointsFromD";
            this.txtPointsFromD.Size = new System.Drawing.Size(70, 20);
            this.txtPointsFromD.TabIndex = 1;
            // 
            // lblPointsToD
            // 
            this.lblPointsToD.AutoSize = true;
            this.lblPointsToD.Location = new System.Drawing.Point(140, 25);
            this.lblPointsToD.Name = "lblPointsToD";
            this.lblPointsToD.Size = new System.Drawing.Size(20, 13);
            this.lblPointsToD.Text = "To";
            this.lblPointsToD.TabIndex = 2;
            // 
            // txtPointsToD
            // 
            this.txtPointsToD.Location = new System.Drawing.Point(170, 22);
            this.txtPointsToD.Name = "txtPointsToD";
            this.txtPointsToD.Size = new System.Drawing.Size(70, 20);
            this.txtPointsToD.TabIndex = 3;
            // 
            // btnRedrawD
            // 
            this.btnRedrawD.Location = new System.Drawing.Point(260, 21);
            this.btnRedrawD.Name = "btnRedrawD";
            this.btnRedrawD.Size = new System.Drawing.Size(80, 23);
            this.btnRedrawD.Text = "Redraw";
            this.btnRedrawD.TabIndex = 4;
            // 
            // gvEvents
            // 
            this.gvEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn3,
            this.Column3,
            this.Column1,
            this.Column2});
            this.gvEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvEvents.Location = new System.Drawing.Point(8, 104);
            this.gvEvents.Name = "gvEvents";
            this.gvEvents.Size = new System.Drawing.Size(738, 292);
            this.gvEvents.Visible = false;
            this.gvEvents.TabIndex = 11;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Event #";
            this.dataGridViewTextBoxColumn1.HeaderText = "Event No.";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Event Type";
            this.dataGridViewTextBoxColumn2.HeaderText = "Event Type";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Date";
            this.dataGridViewTextBoxColumn5.HeaderText = "Date";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Time";
            this.dataGridViewTextBoxColumn4.HeaderText = "Time";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Reg. #";
            this.dataGridViewTextBoxColumn3.HeaderText = "Register No.";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Reg. Description";
            this.Column3.HeaderText = "Register Description";
            this.Column3.Name = "Column3";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Old Value";
            this.Column1.HeaderText = "Old Value";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "New Value";
            this.Column2.HeaderText = "New Value";
            this.Column2.Name = "Column2";
            // 
            // pnlComPort
            // 
            this.pnlComPort.Controls.Add(this.groupBoxRTU);
            this.pnlComPort.Controls.Add(this.grpStart);
            this.pnlComPort.Controls.Add(this.groupBox10);
            this.pnlComPort.Location = new System.Drawing.Point(3, 3);
            this.pnlComPort.Name = "pnlComPort";
            this.pnlComPort.Size = new System.Drawing.Size(750, 214);
            this.pnlComPort.TabIndex = 0;
            // 
            // groupBoxRTU
            // 
            this.groupBoxRTU.Controls.Add(this.lblComPort);
            this.groupBoxRTU.Controls.Add(this.comboBoxSerialPorts);
            this.groupBoxRTU.Controls.Add(this.label10);
            this.groupBoxRTU.Controls.Add(this.comboBoxBaudRate);
            this.groupBoxRTU.Controls.Add(this.labelParity);
            this.groupBoxRTU.Controls.Add(this.comboBoxParity);
            this.groupBoxRTU.Controls.Add(this.label1);
            this.groupBoxRTU.Controls.Add(this.comboBoxDataBits);
            this.groupBoxRTU.Controls.Add(this.label7);
            this.groupBoxRTU.Controls.Add(this.comboBoxStopBits);
            this.groupBoxRTU.Controls.Add(this.label5);
            this.groupBoxRTU.Controls.Add(this.textBoxSlaveDelay);
            this.groupBoxRTU.Controls.Add(this.btnConnectPort);
            this.groupBoxRTU.Controls.Add(this.buttonDisconnect);
            this.groupBoxRTU.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRTU.Name = "groupBoxRTU";
            this.groupBoxRTU.Size = new System.Drawing.Size(320, 205);
            this.groupBoxRTU.Text = "Serial Port";
            this.groupBoxRTU.TabIndex = 0;
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(8, 23);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(28, 13);
            this.lblComPort.Text = "Port";
            this.lblComPort.TabIndex = 0;
            // 
            // comboBoxSerialPorts
            // 
            this.comboBoxSerialPorts.FormattingEnabled = true;
            this.comboBoxSerialPorts.Location = new System.Drawing.Point(110, 20);
            this.comboBoxSerialPorts.Name = "comboBoxSerialPorts";
            this.comboBoxSerialPorts.Size = new System.Drawing.Size(120, 21);
            this.comboBoxSerialPorts.TabIndex = 1;
            this.comboBoxSerialPorts.SelectedIndexChanged += new System.EventHandler(this.comboBoxSerialPorts_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.Text = "Baud Rate";
            this.label10.TabIndex = 2;
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBoxBaudRate.Location = new System.Drawing.Point(110, 48);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(100, 21);
            this.comboBoxBaudRate.TabIndex = 3;
            this.comboBoxBaudRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaudRate_SelectedIndexChanged);
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.Location = new System.Drawing.Point(8, 79);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(40, 13);
            this.labelParity.Text = "Parity";
            this.labelParity.TabIndex = 4;
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.comboBoxParity.Location = new System.Drawing.Point(110, 76);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(100, 21);
            this.comboBoxParity.Text = "None";
            this.comboBoxParity.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.Text = "Data Bits";
            this.label1.TabIndex = 6;
            // 
            // comboBoxDataBits
            // 
            this.comboBoxDataBits.FormattingEnabled = true;
            this.comboBoxDataBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBoxDataBits.Location = new System.Drawing.Point(110, 104);
            this.comboBoxDataBits.Name = "comboBoxDataBits";
            this.comboBoxDataBits.Size = new System.Drawing.Size(100, 21);
            this.comboBoxDataBits.Text = "8";
            this.comboBoxDataBits.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.Text = "Stop Bits";
            this.label7.TabIndex = 8;
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBoxStopBits.Location = new System.Drawing.Point(110, 132);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(100, 21);
            this.comboBoxStopBits.Text = "1";
            this.comboBoxStopBits.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 13);
            this.label5.Text = "Slave Delay (ms)";
            this.label5.TabIndex = 10;
            // 
            // textBoxSlaveDelay
            // 
            this.textBoxSlaveDelay.Location = new System.Drawing.Point(110, 160);
            this.textBoxSlaveDelay.Name = "textBoxSlaveDelay";
            this.textBoxSlaveDelay.Size = new System.Drawing.Size(100, 20);
            this.textBoxSlaveDelay.Text = "10";
            this.textBoxSlaveDelay.TabIndex = 11;
            // 
            // btnConnectPort
            // 
            this.btnConnectPort.Location = new System.Drawing.Point(236, 19);
            this.btnConnectPort.Name = "btnConnectPort";
            this.btnConnectPort.Size = new System.Drawing.Size(78, 23);
            this.btnConnectPort.Text = "Connect";
            this.btnConnectPort.TabIndex = 12;
            this.btnConnectPort.Click += new System.EventHandler(this.btnConnectPort_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(236, 47);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(78, 23);
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.TabIndex = 13;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // grpStart
            // 
            this.grpStart.Controls.Add(this.label9);
            this.grpStart.Controls.Add(this.cmbSlaveID);
            this.grpStart.Controls.Add(this.label4);
            this.grpStart.Controls.Add(this.textBoxSlaveID);
            this.grpStart.Location = new System.Drawing.Point(329, 3);
            this.grpStart.Name = "grpStart";
            this.grpStart.Size = new System.Drawing.Size(190, 205);
            this.grpStart.Text = "Slave";
            this.grpStart.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 13);
            this.label9.Text = "Slave ID List";
            this.label9.TabIndex = 0;
            // 
            // cmbSlaveID
            // 
            this.cmbSlaveID.FormattingEnabled = true;
            this.cmbSlaveID.Items.AddRange(new object[] {
            "1"});
            this.cmbSlaveID.Location = new System.Drawing.Point(100, 20);
            this.cmbSlaveID.Name = "cmbSlaveID";
            this.cmbSlaveID.Size = new System.Drawing.Size(80, 21);
            this.cmbSlaveID.Text = "1";
            this.cmbSlaveID.TabIndex = 1;
            this.cmbSlaveID.SelectedIndexChanged += new System.EventHandler(this.cmbSlaveID_SelectedIndexChanged);
            this.cmbSlaveID.TextChanged += new System.EventHandler(this.cmbSlaveID_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.Text = "Slave ID";
            this.label4.TabIndex = 2;
            // 
            // textBoxSlaveID
            // 
            this.textBoxSlaveID.Location = new System.Drawing.Point(100, 48);
            this.textBoxSlaveID.Name = "textBoxSlaveID";
            this.textBoxSlaveID.Size = new System.Drawing.Size(80, 20);
            this.textBoxSlaveID.Text = "1";
            this.textBoxSlaveID.TabIndex = 3;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lblStartAddress);
            this.groupBox10.Controls.Add(this.txtStartAddress);
            this.groupBox10.Controls.Add(this.lblStopAddress);
            this.groupBox10.Controls.Add(this.txtStopAddress);
            this.groupBox10.Controls.Add(this.btnAutoSearch);
            this.groupBox10.Controls.Add(this.lblFoundDevices);
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Controls.Add(this.txtFoundDevices);
            this.groupBox10.Controls.Add(this.btnParseDevices);
            this.groupBox10.Location = new System.Drawing.Point(525, 3);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(220, 205);
            this.groupBox10.Text = "Device Search";
            this.groupBox10.TabIndex = 2;
            // 
            // lblStartAddress
            // 
            this.lblStartAddress.AutoSize = true;
            this.lblStartAddress.Location = new System.Drawing.Point(8, 23);
            this.lblStartAddress.Name = "lblStartAddress";
            this.lblStartAddress.Size = new System.Drawing.Size(52, 13);
            this.lblStartAddress.Text = "Start ID";
            this.lblStartAddress.TabIndex = 0;
            // 
            // txtStartAddress
            // 
            this.txtStartAddress.Location = new System.Drawing.Point(100, 20);
            this.txtStartAddress.Name = "txtStartAddress";
            this.txtStartAddress.Size = new System.Drawing.Size(100, 20);
            this.txtStartAddress.Text = "1";
            this.txtStartAddress.TabIndex = 1;
            // 
            // lblStopAddress
            // 
            this.lblStopAddress.AutoSize = true;
            this.lblStopAddress.Location = new System.Drawing.Point(8, 51);
            this.lblStopAddress.Name = "lblStopAddress";
            this.lblStopAddress.Size = new System.Drawing.Size(46, 13);
            this.lblStopAddress.Text = "Stop ID";
            this.lblStopAddress.TabIndex = 2;
            // 
            // txtStopAddress
            // 
            this.txtStopAddress.Location = new System.Drawing.Point(100, 48);
            this.txtStopAddress.Name = "txtStopAddress";
            this.txtStopAddress.Size = new System.Drawing.Size(100, 20);
            this.txtStopAddress.Text = "247";
            this.txtStopAddress.TabIndex = 3;
            // 
            // btnAutoSearch
            // 
            this.btnAutoSearch.Location = new System.Drawing.Point(100, 75);
            this.btnAutoSearch.Name = "btnAutoSearch";
            this.btnAutoSearch.Size = new System.Drawing.Size(100, 23);
            this.btnAutoSearch.Text = "Auto Search";
            this.btnAutoSearch.TabIndex = 4;
            // 
            // lblFoundDevices
            // 
            this.lblFoundDevices.AutoSize = true;
            this.lblFoundDevices.Location = new System.Drawing.Point(8, 110);
            this.lblFoundDevices.Name = "lblFoundDevices";
            this.lblFoundDevices.Size = new System.Drawing.Size(82, 13);
            this.lblFoundDevices.Text = "Found Devices";
            this.lblFoundDevices.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 126);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(154, 13);
            this.label12.Text = "(IDs separated by spaces)";
            this.label12.TabIndex = 6;
            // 
            // txtFoundDevices
            // 
            this.txtFoundDevices.Location = new System.Drawing.Point(8, 145);
            this.txtFoundDevices.Name = "txtFoundDevices";
            this.txtFoundDevices.Size = new System.Drawing.Size(204, 20);
            this.txtFoundDevices.TabIndex = 7;
            // 
            // btnParseDevices
            // 
            this.btnParseDevices.Location = new System.Drawing.Point(100, 172);
            this.btnParseDevices.Name = "btnParseDevices";
            this.btnParseDevices.Size = new System.Drawing.Size(112, 23);
            this.btnParseDevices.Text = "Parse Devices";
            this.btnParseDevices.TabIndex = 8;
            this.btnParseDevices.Click += new System.EventHandler(this.btnParseDevices_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.listBoxCommLog);
            this.groupBox4.Controls.Add(this.buttonClear);
            this.groupBox4.Controls.Add(this.buttonPauseLog);
            this.groupBox4.Controls.Add(this.btnSaveComLog);
            this.groupBox4.Location = new System.Drawing.Point(6, 222);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(744, 236);
            this.groupBox4.Text = "Communication Log";
            this.groupBox4.TabIndex = 1;
            // 
            // listBoxCommLog
            // 
            this.listBoxCommLog.FormattingEnabled = true;
            this.listBoxCommLog.HorizontalScrollbar = true;
            this.listBoxCommLog.Location = new System.Drawing.Point(8, 18);
            this.listBoxCommLog.Name = "listBoxCommLog";
            this.listBoxCommLog.Size = new System.Drawing.Size(620, 212);
            this.listBoxCommLog.TabIndex = 0;
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(638, 18);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(98, 23);
            this.buttonClear.Text = "Clear";
            this.buttonClear.TabIndex = 1;
            this.buttonClear.Click += new System.EventHandler(this.ButtonClearLog_Click);
            // 
            // buttonPauseLog
            // 
            this.buttonPauseLog.Location = new System.Drawing.Point(638, 47);
            this.buttonPauseLog.Name = "buttonPauseLog";
            this.buttonPauseLog.Size = new System.Drawing.Size(98, 23);
            this.buttonPauseLog.Text = "Pause";
            this.buttonPauseLog.TabIndex = 2;
            // 
            // btnSaveComLog
            // 
            this.btnSaveComLog.Location = new System.Drawing.Point(638, 76);
            this.btnSaveComLog.Name = "btnSaveComLog";
            this.btnSaveComLog.Size = new System.Drawing.Size(98, 23);
            this.btnSaveComLog.Text = "Save Log";
            this.btnSaveComLog.TabIndex = 3;
            this.btnSaveComLog.Click += new System.EventHandler(this.btnSaveComLog_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label43);
            this.groupBox8.Controls.Add(this.txtRegNoTst);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.txtRegQtyTst);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.txtValueTst);
            this.groupBox8.Controls.Add(this.btnReadTst);
            this.groupBox8.Controls.Add(this.btnWriteTst);
            this.groupBox8.Controls.Add(this.label69);
            this.groupBox8.Controls.Add(this.txtRequest);
            this.groupBox8.Controls.Add(this.label65);
            this.groupBox8.Controls.Add(this.txtResponse);
            this.groupBox8.Controls.Add(this.label81);
            this.groupBox8.Controls.Add(this.label82);
            this.groupBox8.Controls.Add(this.label67);
            this.groupBox8.Controls.Add(this.txtReg1Hex);
            this.groupBox8.Controls.Add(this.txtValue1);
            this.groupBox8.Controls.Add(this.label68);
            this.groupBox8.Controls.Add(this.txtReg2Hex);
            this.groupBox8.Controls.Add(this.txtValue2);
            this.groupBox8.Controls.Add(this.label70);
            this.groupBox8.Controls.Add(this.txtReg3Hex);
            this.groupBox8.Controls.Add(this.txtValue3);
            this.groupBox8.Controls.Add(this.label61);
            this.groupBox8.Controls.Add(this.label54);
            this.groupBox8.Controls.Add(this.label60);
            this.groupBox8.Controls.Add(this.label45);
            this.groupBox8.Controls.Add(this.txt7000);
            this.groupBox8.Controls.Add(this.txt7000Val);
            this.groupBox8.Controls.Add(this.label46);
            this.groupBox8.Controls.Add(this.txt7018);
            this.groupBox8.Controls.Add(this.txt7018Val);
            this.groupBox8.Controls.Add(this.label47);
            this.groupBox8.Controls.Add(this.txt7001);
            this.groupBox8.Controls.Add(this.txt7001Val);
            this.groupBox8.Controls.Add(this.label49);
            this.groupBox8.Controls.Add(this.txt7019);
            this.groupBox8.Controls.Add(this.txt7019Val);
            this.groupBox8.Controls.Add(this.label51);
            this.groupBox8.Controls.Add(this.txt7002);
            this.groupBox8.Controls.Add(this.txt7002Val);
            this.groupBox8.Controls.Add(this.label53);
            this.groupBox8.Controls.Add(this.txt7020);
            this.groupBox8.Controls.Add(this.txt7020Val);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(370, 452);
            this.groupBox8.Text = "Registers";
            this.groupBox8.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 23);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(76, 13);
            this.label43.Text = "Register No.";
            this.label43.TabIndex = 0;
            // 
            // txtRegNoTst
            // 
            this.txtRegNoTst.Location = new System.Drawing.Point(110, 20);
            this.txtRegNoTst.Name = "txtRegNoTst";
            this.txtRegNoTst.Size = new System.Drawing.Size(70, 20);
            this.txtRegNoTst.Text = "1006";
            this.txtRegNoTst.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(52, 13);
            this.label15.Text = "Quantity";
            this.label15.TabIndex = 2;
            // 
            // txtRegQtyTst
            // 
            this.txtRegQtyTst.Location = new System.Drawing.Point(110, 47);
            this.txtRegQtyTst.Name = "txtRegQtyTst";
            this.txtRegQtyTst.Size = new System.Drawing.Size(70, 20);
            this.txtRegQtyTst.Text = "1";
            this.txtRegQtyTst.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 77);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(34, 13);
            this.label22.Text = "Value";
            this.label22.TabIndex = 4;
            // 
            // txtValueTst
            // 
            this.txtValueTst.Location = new System.Drawing.Point(110, 74);
            this.txtValueTst.Name = "txtValueTst";
            this.txtValueTst.Size = new System.Drawing.Size(150, 20);
            this.txtValueTst.TabIndex = 5;
            // 
            // btnReadTst
            // 
            this.btnReadTst.Location = new System.Drawing.Point(190, 19);
            this.btnReadTst.Name = "btnReadTst";
            this.btnReadTst.Size = new System.Drawing.Size(70, 23);
            this.btnReadTst.Text = "Read";
            this.btnReadTst.TabIndex = 6;
            this.btnReadTst.Click += new System.EventHandler(this.btnReadTst_Click);
            // 
            // btnWriteTst
            // 
            this.btnWriteTst.Location = new System.Drawing.Point(265, 19);
            this.btnWriteTst.Name = "btnWriteTst";
            this.btnWriteTst.Size = new System.Drawing.Size(70, 23);
            this.btnWriteTst.Text = "Write";
            this.btnWriteTst.TabIndex = 7;
            this.btnWriteTst.Click += new System.EventHandler(this.btnWriteTst_Click);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(8, 104);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(46, 13);
            this.label69.Text = "Request";
            this.label69.TabIndex = 8;
            // 
            // txtRequest
            // 
            this.txtRequest.Location = new System.Drawing.Point(110, 101);
            this.txtRequest.Name = "txtRequest";
            this.txtRequest.ReadOnly = true;
            this.txtRequest.Size = new System.Drawing.Size(250, 20);
            this.txtRequest.TabIndex = 9;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(8, 131);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(52, 13);
            this.label65.Text = "Response";
            this.label65.TabIndex = 10;
            // 
            // txtResponse
            // 
            this.txtResponse.Location = new System.Drawing.Point(110, 128);
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.ReadOnly = true;
            this.txtResponse.Size = new System.Drawing.Size(250, 20);
            this.txtResponse.TabIndex = 11;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(110, 155);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(22, 13);
            this.label81.Text = "Hex";
            this.label81.TabIndex = 12;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(250, 155);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(34, 13);
            this.label82.Text = "Value";
            this.label82.TabIndex = 13;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 175);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(82, 13);
            this.label67.Text = "Part 1 (FP64)";
            this.label67.TabIndex = 14;
            // 
            // txtReg1Hex
            // 
            this.txtReg1Hex.Location = new System.Drawing.Point(110, 172);
            this.txtReg1Hex.Name = "txtReg1Hex";
            this.txtReg1Hex.Size = new System.Drawing.Size(135, 20);
            this.txtReg1Hex.TabIndex = 15;
            // 
            // txtValue1
            // 
            this.txtValue1.Location = new System.Drawing.Point(250, 172);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Size = new System.Drawing.Size(110, 20);
            this.txtValue1.TabIndex = 16;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 202);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(82, 13);
            this.label68.Text = "Part 2 (FP32)";
            this.label68.TabIndex = 17;
            // 
            // txtReg2Hex
            // 
            this.txtReg2Hex.Location = new System.Drawing.Point(110, 199);
            this.txtReg2Hex.Name = "txtReg2Hex";
            this.txtReg2Hex.Size = new System.Drawing.Size(135, 20);
            this.txtReg2Hex.TabIndex = 18;
            // 
            // txtValue2
            // 
            this.txtValue2.Location = new System.Drawing.Point(250, 199);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Size = new System.Drawing.Size(110, 20);
            this.txtValue2.TabIndex = 19;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(8, 229);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(82, 13);
            this.label70.Text = "Part 3 (FP64)";
            this.label70.TabIndex = 20;
            // 
            // txtReg3Hex
            // 
            this.txtReg3Hex.Location = new System.Drawing.Point(110, 226);
            this.txtReg3Hex.Name = "txtReg3Hex";
            this.txtReg3Hex.Size = new System.Drawing.Size(135, 20);
            this.txtReg3Hex.TabIndex = 21;
            // 
            // txtValue3
            // 
            this.txtValue3.Location = new System.Drawing.Point(250, 226);
            this.txtValue3.Name = "txtValue3";
            this.txtValue3.Size = new System.Drawing.Size(110, 20);
            this.txtValue3.TabIndex = 22;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(8, 258);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(76, 13);
            this.label61.Text = "Log Pointers";
            this.label61.TabIndex = 23;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(150, 258);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(52, 13);
            this.label54.Text = "Register";
            this.label54.TabIndex = 24;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(210, 258);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(34, 13);
            this.label60.Text = "Value";
            this.label60.TabIndex = 25;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(8, 278);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(88, 13);
            this.label45.Text = "Hourly Current";
            this.label45.TabIndex = 26;
            // 
            // txt7000
            // 
            this.txt7000.Location = new System.Drawing.Point(150, 275);
            this.txt7000.Name = "txt7000";
            this.txt7000.ReadOnly = true;
            this.txt7000.Size = new System.Drawing.Size(50, 20);
            this.txt7000.Text = "7000";
            this.txt7000.TabIndex = 27;
            // 
            // txt7000Val
            // 
            this.txt7000Val.Location = new System.Drawing.Point(210, 275);
            this.txt7000Val.Name = "txt7000Val";
            this.txt7000Val.ReadOnly = true;
            this.txt7000Val.Size = new System.Drawing.Size(150, 20);
            this.txt7000Val.TabIndex = 28;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 303);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(94, 13);
            this.label46.Text = "Hourly Download";
            this.label46.TabIndex = 29;
            // 
            // txt7018
            // 
            this.txt7018.Location = new System.Drawing.Point(150, 300);
            this.txt7018.Name = "txt7018";
            this.txt7018.ReadOnly = true;
            this.txt7018.Size = new System.Drawing.Size(50, 20);
            this.txt7018.Text = "7018";
            this.txt7018.TabIndex = 30;
            // 
            // txt7018Val
            // 
            this.txt7018Val.Location = new System.Drawing.Point(210, 300);
            this.txt7018Val.Name = "txt7018Val";
            this.txt7018Val.ReadOnly = true;
            this.txt7018Val.Size = new System.Drawing.Size(150, 20);
            this.txt7018Val.TabIndex = 31;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 328);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(82, 13);
            this.label47.Text = "Daily Current";
            this.label47.TabIndex = 32;
            // 
            // txt7001
            // 
            this.txt7001.Location = new System.Drawing.Point(150, 325);
            this.txt7001.Name = "txt7001";
            this.txt7001.ReadOnly = true;
            this.txt7001.Size = new System.Drawing.Size(50, 20);
            this.txt7001.Text = "7001";
            this.txt7001.TabIndex = 33;
            // 
            // txt7001Val
            // 
            this.txt7001Val.Location = new System.Drawing.Point(210, 325);
            this.txt7001Val.Name = "txt7001Val";
            this.txt7001Val.ReadOnly = true;
            this.txt7001Val.Size = new System.Drawing.Size(150, 20);
            this.txt7001Val.TabIndex = 34;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(8, 353);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(88, 13);
            this.label49.Text = "Daily Download";
            this.label49.TabIndex = 35;
            // 
            // txt7019
            // 
            this.txt7019.Location = new System.Drawing.Point(150, 350);
            this.txt7019.Name = "txt7019";
            this.txt7019.ReadOnly = true;
            this.txt7019.Size = new System.Drawing.Size(50, 20);
            this.txt7019.Text = "7019";
            this.txt7019.TabIndex = 36;
            // 
            // txt7019Val
            // 
            this.txt7019Val.Location = new System.Drawing.Point(210, 350);
            this.txt7019Val.Name = "txt7019Val";
            this.txt7019Val.ReadOnly = true;
            this.txt7019Val.Size = new System.Drawing.Size(150, 20);
            this.txt7019Val.TabIndex = 37;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(8, 378);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(82, 13);
            this.label51.Text = "Event Current";
            this.label51.TabIndex = 38;
            // 
            // txt7002
            // 
            this.txt7002.Location = new System.Drawing.Point(150, 375);
            this.txt7002.Name = "txt7002";
            this.txt7002.ReadOnly = true;
            this.txt7002.Size = new System.Drawing.Size(50, 20);
            this.txt7002.Text = "7002";
            this.txt7002.TabIndex = 39;
            // 
            // txt7002Val
            // 
            this.txt7002Val.Location = new System.Drawing.Point(210, 375);
            this.txt7002Val.Name = "txt7002Val";
            this.txt7002Val.ReadOnly = true;
            this.txt7002Val.Size = new System.Drawing.Size(150, 20);
            this.txt7002Val.TabIndex = 40;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(8, 403);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(88, 13);
            this.label53.Text = "Event Download";
            this.label53.TabIndex = 41;
            // 
            // txt7020
            // 
            this.txt7020.Location = new System.Drawing.Point(150, 400);
            this.txt7020.Name = "txt7020";
            this.txt7020.ReadOnly = true;
            this.txt7020.Size = new System.Drawing.Size(50, 20);
            this.txt7020.Text = "7020";
            this.txt7020.TabIndex = 42;
            // 
            // txt7020Val
            // 
            this.txt7020Val.Location = new System.Drawing.Point(210, 400);
            this.txt7020Val.Name = "txt7020Val";
            this.txt7020Val.ReadOnly = true;
            this.txt7020Val.Size = new System.Drawing.Size(150, 20);
            this.txt7020Val.TabIndex = 43;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label84);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.txtHex);
            this.groupBox7.Controls.Add(this.label83);
            this.groupBox7.Controls.Add(this.txtHexNew);
            this.groupBox7.Controls.Add(this.txtHexConverted);
            this.groupBox7.Controls.Add(this.txtHexConvertedNew);
            this.groupBox7.Controls.Add(this.btnTestEventLog);
            this.groupBox7.Controls.Add(this.button1);
            this.groupBox7.Controls.Add(this.button2);
            this.groupBox7.Location = new System.Drawing.Point(382, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(364, 150);
            this.groupBox7.Text = "Event Log Values";
            this.groupBox7.TabIndex = 1;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(8, 18);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(316, 13);
            this.label84.Text = "Register No. from Registers; converted values below.";
            this.label84.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 13);
            this.label6.Text = "Old Value (hex)";
            this.label6.TabIndex = 1;
            // 
            // txtHex
            // 
            this.txtHex.Location = new System.Drawing.Point(8, 56);
            this.txtHex.Name = "txtHex";
            this.txtHex.Size = new System.Drawing.Size(160, 20);
            this.txtHex.TabIndex = 2;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(190, 40);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(94, 13);
            this.label83.Text = "New Value (hex)";
            this.label83.TabIndex = 3;
            // 
            // txtHexNew
            // 
            this.txtHexNew.Location = new System.Drawing.Point(190, 56);
            this.txtHexNew.Name = "txtHexNew";
            this.txtHexNew.Size = new System.Drawing.Size(160, 20);
            this.txtHexNew.TabIndex = 4;
            // 
            // txtHexConverted
            // 
            this.txtHexConverted.Location = new System.Drawing.Point(8, 84);
            this.txtHexConverted.Name = "txtHexConverted";
            this.txtHexConverted.ReadOnly = true;
            this.txtHexConverted.Size = new System.Drawing.Size(160, 20);
            this.txtHexConverted.TabIndex = 5;
            // 
            // txtHexConvertedNew
            // 
            this.txtHexConvertedNew.Location = new System.Drawing.Point(190, 84);
            this.txtHexConvertedNew.Name = "txtHexConvertedNew";
            this.txtHexConvertedNew.ReadOnly = true;
            this.txtHexConvertedNew.Size = new System.Drawing.Size(160, 20);
            this.txtHexConvertedNew.TabIndex = 6;
            // 
            // btnTestEventLog
            // 
            this.btnTestEventLog.Location = new System.Drawing.Point(8, 115);
            this.btnTestEventLog.Name = "btnTestEventLog";
            this.btnTestEventLog.Size = new System.Drawing.Size(90, 23);
            this.btnTestEventLog.Text = "Convert";
            this.btnTestEventLog.TabIndex = 7;
            this.btnTestEventLog.Click += new System.EventHandler(this.btnTestEventLog_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(104, 115);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 23);
            this.button1.Text = "Clear";
            this.button1.TabIndex = 8;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(180, 115);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 23);
            this.button2.Text = "Copy";
            this.button2.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(388, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.Text = "Log Pointer Reads";
            this.label2.TabIndex = 2;
            // 
            // btnReadHourlyLog
            // 
            this.btnReadHourlyLog.Location = new System.Drawing.Point(388, 184);
            this.btnReadHourlyLog.Name = "btnReadHourlyLog";
            this.btnReadHourlyLog.Size = new System.Drawing.Size(170, 23);
            this.btnReadHourlyLog.Text = "Read Hourly Pointers";
            this.btnReadHourlyLog.TabIndex = 3;
            this.btnReadHourlyLog.Click += new System.EventHandler(this.btnReadHourlyLog_Click);
            // 
            // btnReadDailyLog
            // 
            this.btnReadDailyLog.Location = new System.Drawing.Point(388, 213);
            this.btnReadDailyLog.Name = "btnReadDailyLog";
            this.btnReadDailyLog.Size = new System.Drawing.Size(170, 23);
            this.btnReadDailyLog.Text = "Read Daily Pointers";
            this.btnReadDailyLog.TabIndex = 4;
            this.btnReadDailyLog.Click += new System.EventHandler(this.btnReadDailyLog_Click);
            // 
            // btnReadEventLog
            // 
            this.btnReadEventLog.Location = new System.Drawing.Point(388, 242);
            this.btnReadEventLog.Name = "btnReadEventLog";
            this.btnReadEventLog.Size = new System.Drawing.Size(170, 23);
            this.btnReadEventLog.Text = "Read Event Pointers";
            this.btnReadEventLog.TabIndex = 5;
            this.btnReadEventLog.Click += new System.EventHandler(this.btnReadEventLog_Click);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(566, 189);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(166, 13);
            this.label63.Text = "Fills the Log Pointers rows";
            this.label63.TabIndex = 6;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(566, 218);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(148, 13);
            this.label64.Text = "Values show as hex bytes";
            this.label64.TabIndex = 7;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(388, 270);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(100, 13);
            this.label62.Text = "Log Record (hex)";
            this.label62.TabIndex = 8;
            // 
            // txtHexLog
            // 
            this.txtHexLog.Location = new System.Drawing.Point(388, 286);
            this.txtHexLog.Name = "txtHexLog";
            this.txtHexLog.Size = new System.Drawing.Size(260, 20);
            this.txtHexLog.TabIndex = 9;
            // 
            // btnParseLog
            // 
            this.btnParseLog.Location = new System.Drawing.Point(654, 285);
            this.btnParseLog.Name = "btnParseLog";
            this.btnParseLog.Size = new System.Drawing.Size(90, 23);
            this.btnParseLog.Text = "Parse Log";
            this.btnParseLog.TabIndex = 10;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(388, 316);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(64, 13);
            this.label75.Text = "Coil Write";
            this.label75.TabIndex = 11;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(388, 339);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(52, 13);
            this.label76.Text = "Coil No.";
            this.label76.TabIndex = 12;
            // 
            // txtCoilNo
            // 
            this.txtCoilNo.Location = new System.Drawing.Point(450, 336);
            this.txtCoilNo.Name = "txtCoilNo";
            this.txtCoilNo.Size = new System.Drawing.Size(60, 20);
            this.txtCoilNo.TabIndex = 13;
            // 
            // grpOnOff
            // 
            this.grpOnOff.Controls.Add(this.rbON);
            this.grpOnOff.Controls.Add(this.rbOFF);
            this.grpOnOff.Location = new System.Drawing.Point(516, 324);
            this.grpOnOff.Name = "grpOnOff";
            this.grpOnOff.Size = new System.Drawing.Size(130, 40);
            this.grpOnOff.Text = "";
            this.grpOnOff.TabIndex = 14;
            // 
            // rbON
            // 
            this.rbON.AutoSize = true;
            this.rbON.Location = new System.Drawing.Point(10, 15);
            this.rbON.Name = "rbON";
            this.rbON.Size = new System.Drawing.Size(32, 17);
            this.rbON.Text = "On";
            this.rbON.TabIndex = 0;
            // 
            // rbOFF
            // 
            this.rbOFF.AutoSize = true;
            this.rbOFF.Location = new System.Drawing.Point(65, 15);
            this.rbOFF.Name = "rbOFF";
            this.rbOFF.Size = new System.Drawing.Size(38, 17);
            this.rbOFF.Text = "Off";
            this.rbOFF.TabIndex = 1;
            // 
            // btnWrite5
            // 
            this.btnWrite5.Location = new System.Drawing.Point(654, 335);
            this.btnWrite5.Name = "btnWrite5";
            this.btnWrite5.Size = new System.Drawing.Size(90, 23);
            this.btnWrite5.Text = "Write Coil";
            this.btnWrite5.TabIndex = 15;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(388, 377);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(70, 13);
            this.label77.Text = "Status Bits";
            this.label77.TabIndex = 16;
            // 
            // btnGetBits
            // 
            this.btnGetBits.Location = new System.Drawing.Point(470, 372);
            this.btnGetBits.Name = "btnGetBits";
            this.btnGetBits.Size = new System.Drawing.Size(90, 23);
            this.btnGetBits.Text = "Get Bits";
            this.btnGetBits.TabIndex = 17;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(388, 407);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(52, 13);
            this.label78.Text = "Terminal";
            this.label78.TabIndex = 18;
            // 
            // btnTerminal
            // 
            this.btnTerminal.Location = new System.Drawing.Point(470, 402);
            this.btnTerminal.Name = "btnTerminal";
            this.btnTerminal.Size = new System.Drawing.Size(110, 23);
            this.btnTerminal.Text = "Open Terminal";
            this.btnTerminal.TabIndex = 19;
            // 
            // btnLoadZTable
            // 
            this.btnLoadZTable.Location = new System.Drawing.Point(8, 8);
            this.btnLoadZTable.Name = "btnLoadZTable";
            this.btnLoadZTable.Size = new System.Drawing.Size(130, 23);
            this.btnLoadZTable.Text = "Load from File";
            this.btnLoadZTable.TabIndex = 0;
            this.btnLoadZTable.Click += new System.EventHandler(this.btnLoadZTable_Click);
            // 
            // btnSaveZTable
            // 
            this.btnSaveZTable.Location = new System.Drawing.Point(144, 8);
            this.btnSaveZTable.Name = "btnSaveZTable";
            this.btnSaveZTable.Size = new System.Drawing.Size(130, 23);
            this.btnSaveZTable.Text = "Save to File";
            this.btnSaveZTable.TabIndex = 1;
            this.btnSaveZTable.Click += new System.EventHandler(this.btnSaveZTable_Click);
            // 
            // btnDownloadZTable
            // 
            this.btnDownloadZTable.Location = new System.Drawing.Point(280, 8);
            this.btnDownloadZTable.Name = "btnDownloadZTable";
            this.btnDownloadZTable.Size = new System.Drawing.Size(130, 23);
            this.btnDownloadZTable.Text = "Download to Device";
            this.btnDownloadZTable.TabIndex = 2;
            this.btnDownloadZTable.Click += new System.EventHandler(this.btnDownloadZTable_Click);
            // 
            // btnUploadZTable
            // 
            this.btnUploadZTable.Location = new System.Drawing.Point(416, 8);
            this.btnUploadZTable.Name = "btnUploadZTable";
            this.btnUploadZTable.Size = new System.Drawing.Size(130, 23);
            this.btnUploadZTable.Text = "Upload from Device";
            this.btnUploadZTable.TabIndex = 3;
            this.btnUploadZTable.Click += new System.EventHandler(this.btnUploadZTable_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TabIndex = 4;
            // 
            // dataGridView3
            // 
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Location = new System.Drawing.Point(8, 40);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(470, 416);
            this.dataGridView3.TabIndex = 5;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(490, 43);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(70, 13);
            this.label99.Text = "Composition";
            this.label99.TabIndex = 6;
            // 
            // txtComposition
            // 
            this.txtComposition.Location = new System.Drawing.Point(620, 40);
            this.txtComposition.Name = "txtComposition";
            this.txtComposition.Size = new System.Drawing.Size(120, 20);
            this.txtComposition.TabIndex = 7;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(490, 71);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(28, 13);
            this.label97.Text = "Rows";
            this.label97.TabIndex = 8;
            // 
            // txtRowsCount
            // 
            this.txtRowsCount.Location = new System.Drawing.Point(620, 68);
            this.txtRowsCount.Name = "txtRowsCount";
            this.txtRowsCount.Size = new System.Drawing.Size(120, 20);
            this.txtRowsCount.TabIndex = 9;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(490, 99);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(46, 13);
            this.label98.Text = "Columns";
            this.label98.TabIndex = 10;
            // 
            // txtColumnsCount
            // 
            this.txtColumnsCount.Location = new System.Drawing.Point(620, 96);
            this.txtColumnsCount.Name = "txtColumnsCount";
            this.txtColumnsCount.Size = new System.Drawing.Size(120, 20);
            this.txtColumnsCount.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(490, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 13);
            this.label8.Text = "Temperature Step";
            this.label8.TabIndex = 12;
            // 
            // txtTempStep
            // 
            this.txtTempStep.Location = new System.Drawing.Point(620, 124);
            this.txtTempStep.Name = "txtTempStep";
            this.txtTempStep.Size = new System.Drawing.Size(120, 20);
            this.txtTempStep.TabIndex = 13;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(490, 155);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(82, 13);
            this.label71.Text = "Pressure Step";
            this.label71.TabIndex = 14;
            // 
            // txtPresStep
            // 
            this.txtPresStep.Location = new System.Drawing.Point(620, 152);
            this.txtPresStep.Name = "txtPresStep";
            this.txtPresStep.Size = new System.Drawing.Size(120, 20);
            this.txtPresStep.TabIndex = 15;
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.Location = new System.Drawing.Point(490, 183);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(100, 13);
            this.lblTemperature.Text = "Flow Temperature";
            this.lblTemperature.TabIndex = 16;
            // 
            // txtTemperature
            // 
            this.txtTemperature.Location = new System.Drawing.Point(620, 180);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(120, 20);
            this.txtTemperature.TabIndex = 17;
            // 
            // lblPressure
            // 
            this.lblPressure.AutoSize = true;
            this.lblPressure.Location = new System.Drawing.Point(490, 211);
            this.lblPressure.Name = "lblPressure";
            this.lblPressure.Size = new System.Drawing.Size(82, 13);
            this.lblPressure.Text = "Flow Pressure";
            this.lblPressure.TabIndex = 18;
            // 
            // txtPressure
            // 
            this.txtPressure.Location = new System.Drawing.Point(620, 208);
            this.txtPressure.Name = "txtPressure";
            this.txtPressure.Size = new System.Drawing.Size(120, 20);
            this.txtPressure.TabIndex = 19;
            // 
            // lblZCompressibility
            // 
            this.lblZCompressibility.AutoSize = true;
            this.lblZCompressibility.Location = new System.Drawing.Point(490, 239);
            this.lblZCompressibility.Name = "lblZCompressibility";
            this.lblZCompressibility.Size = new System.Drawing.Size(118, 13);
            this.lblZCompressibility.Text = "Compressibility (Z)";
            this.lblZCompressibility.TabIndex = 20;
            // 
            // txtZCompressibility
            // 
            this.txtZCompressibility.Location = new System.Drawing.Point(620, 236);
            this.txtZCompressibility.Name = "txtZCompressibility";
            this.txtZCompressibility.Size = new System.Drawing.Size(120, 20);
            this.txtZCompressibility.TabIndex = 21;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "";
            // 
            // saveFileDialog
            // 
            // 
            // dataTab3
            // 
            this.dataTab3.Name = "dataTab3";
            // 
            // dataTab4
            // 
            this.dataTab4.Name = "dataTab4";
            // 
            // printForm1
            // 
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(764, 536);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmSettings";
            this.Text = "Device Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettingsClosing);
            this.Load += new System.EventHandler(this.frmSettingsLoading);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.grpOnOff.ResumeLayout(false);
            this.grpOnOff.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.grpStart.ResumeLayout(false);
            this.grpStart.PerformLayout();
            this.groupBoxRTU.ResumeLayout(false);
            this.groupBoxRTU.PerformLayout();
            this.pnlComPort.ResumeLayout(false);
            this.pnlComPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvEvents)).EndInit();
            this.grpPointsRangeD.ResumeLayout(false);
            this.grpPointsRangeD.PerformLayout();
            this.grpPointsRange.ResumeLayout(false);
            this.grpPointsRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartDaily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDailyLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartHourly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHourlyLog)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.menuStrip6.ResumeLayout(false);
            this.menuStrip6.PerformLayout();
            this.menuStrip7.ResumeLayout(false);
            this.menuStrip7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.menuStrip5.ResumeLayout(false);
            this.menuStrip5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.menuStrip4.ResumeLayout(false);
            this.menuStrip4.PerformLayout();
            this.menuStrip3.ResumeLayout(false);
            this.menuStrip3.PerformLayout();
            this.tabCalibrateInputs.ResumeLayout(false);
            this.tabCalibrateInputs.PerformLayout();
            this.tabInputs.ResumeLayout(false);
            this.tabInputs.PerformLayout();
            this.tabWellSite.ResumeLayout(false);
            this.tabWellSite.PerformLayout();
            this.tabOutputs.ResumeLayout(false);
            this.tabOutputs.PerformLayout();
            this.tabFlow.ResumeLayout(false);
            this.tabFlow.PerformLayout();
            this.tabHome.ResumeLayout(false);
            this.tabHome.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabZTable.ResumeLayout(false);
            this.tabZTable.PerformLayout();
            this.tabTest.ResumeLayout(false);
            this.tabTest.PerformLayout();
            this.tabComPort.ResumeLayout(false);
            this.tabComPort.PerformLayout();
            this.tabLogs.ResumeLayout(false);
            this.tabLogs.PerformLayout();
            this.tabProcessMonitor.ResumeLayout(false);
            this.tabProcessMonitor.PerformLayout();
            this.tabConfiguration.ResumeLayout(false);
            this.tabConfiguration.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdReadUnitID;
        private System.Windows.Forms.Button cmdSerialNo;
        private System.Windows.Forms.Button cmdChangeSN;
        private System.Windows.Forms.Button cmdSetTotal;
        private System.Windows.Forms.TextBox txtReadTotal;
        private System.Windows.Forms.Button cmdReadTotal;
        private System.Windows.Forms.Button cmdClearTotal;
        private System.Windows.Forms.Button cmdDeviceConfig;
        private System.Windows.Forms.Button cmdTransfer;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdLoadFromFile;
        private System.Windows.Forms.Button cmdPrintConfig;
        private System.Windows.Forms.Button cmdPrintForm;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.ProgressBar ProgressBar2;
        private System.Windows.Forms.ComboBox cmbKFactorUnits;
        private System.Windows.Forms.ProgressBar ProgressBar1;
        private System.Windows.Forms.Button cmdSetFreq;
        private System.Windows.Forms.Button cmdReadFreq;
        private System.Windows.Forms.Button cmdLoadExcel;
        private System.Windows.Forms.Button btnRestoreTable;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.TextBox txtAvgKFactorGal;
        private System.Windows.Forms.ComboBox cmbPulseFrequency;
        private System.Windows.Forms.RadioButton rbReleasePulse;
        private System.Windows.Forms.RadioButton rbTestPulse;
        private System.Windows.Forms.RadioButton rbAnalogOut1;
        private System.Windows.Forms.RadioButton rbAnalogOut2;
        private System.Windows.Forms.RadioButton rbAnalogOut3;
        private System.Windows.Forms.RadioButton rbAnalogOut4;
        private System.Windows.Forms.RadioButton rbAlarmOut0;
        private System.Windows.Forms.RadioButton rbAlarmOut2;
        private System.Windows.Forms.RadioButton rbAlarmOut4;
        private System.Windows.Forms.TextBox txtAlarmRate;
        private System.Windows.Forms.Button cmdGetRateAlarm;
        private System.Windows.Forms.Button cmdSetRateAlarm;
        private System.Windows.Forms.TextBox txtAlarmTotal;
        private System.Windows.Forms.Button cmdGetTotalAlarm;
        private System.Windows.Forms.Button cmdSetTotalAlarm;
        private System.Windows.Forms.RadioButton rbAlarmOut1;
        private System.Windows.Forms.RadioButton rbAlarmOut5;
        private System.Windows.Forms.Label lblTestPanel1;
        private System.Windows.Forms.Label lblTestPanel2;
        private System.Windows.Forms.TextBox txtReg4000;
        private System.Windows.Forms.Button btnGet4000;
        private System.Windows.Forms.Label lblTestPanel3;
        private System.Windows.Forms.TextBox txt4000PrevValue;
        private System.Windows.Forms.Label lblTestPanel4;
        private System.Windows.Forms.TextBox txtReg4003;
        private System.Windows.Forms.Button btnGet4003;
        private System.Windows.Forms.Label lblTestPanel5;
        private System.Windows.Forms.TextBox txtReg4011;
        private System.Windows.Forms.Button btnGet4011;
        private System.Windows.Forms.Label lblTestPanel6;
        private System.Windows.Forms.TextBox txt4011PrevValue;
        private System.Windows.Forms.Label lblAlarmOut;
        private System.Windows.Forms.Label lblAnalogOut;
        private System.Windows.Forms.Button cmdReadRate;
        private Microsoft.VisualBasic.PowerPacks.Printing.PrintForm printForm1;
    }
}
