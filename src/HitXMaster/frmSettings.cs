/*
 * Builds the settings form for a device whose settings live in numbered registers. The constructor
 * forces '.' as the decimal point, sizes a register buffer, wires two timers and shared event
 * handlers, and shows or hides the test controls according to a config flag. It then makes sure
 * the save, log and temp folders exist and fills each combo box with Unit items, where Name is the
 * text shown and Value is the code. Last, it builds lookup tables keyed by register address for
 * data type, description and display limit, plus fault texts and maps from control names to
 * registers. Config values are read once, when the form is constructed, so a config change needs a
 * new form.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HitXCommon;
using HitXLib;
using HitXMaster.Properties;

namespace HitXMaster
{
	public partial class frmSettings : Form
	{
        /// <summary>
        /// Owned by this form; the constructor attaches printDocument1_PrintPage to it, so printing
        /// this document draws through that handler.
        /// </summary>
        private PrintDocument printDocument1 = new PrintDocument();
		/// <summary>
		/// Starting display and communication modes; other members of the partial class may change
		/// them later.
		/// </summary>
		private DisplayFormat _displayFormat = DisplayFormat.Hexadecimal;
		private CommunicationMode _communicationMode = CommunicationMode.RTU;
		private short iTabPagePrev = 4;

		/// <summary>
		/// Maps each type name used in regDef to a width: U16 is 2, U32 and FP32 are 4, FP64 is 8.
		/// So the width for any register comes from regTypes[regDef[address]].
		/// </summary>
		public Dictionary<string, ushort> regTypes = new Dictionary<string, ushort>();
		/// <summary>
		/// Keyed by register address, so each address can carry only one type. Dictionary.Add
		/// throws ArgumentException on a repeated key, which means a duplicate address in the
		/// constructor fails the form's construction.
		/// </summary>
		public Dictionary<ushort, string> regDef = new Dictionary<ushort, string>(); //register type
		public Dictionary<ushort, string> regDesc = new Dictionary<ushort, string>(); //register description
		public Dictionary<ushort, string> regLimit = new Dictionary<ushort, string>(); //register limit for display only

		/// <summary>
		/// Maps a control name to the register address it edits. Values may repeat (txtSetTotFlow
		/// and tbFlowTotalPM both map to 7011), but control names may not.
		/// </summary>
		public Dictionary<string, ushort> tbList = new Dictionary<string, ushort>();

		/// <summary>
		/// Filled with keys 0 to 31, which covers the bit positions of a 32-bit value, the width of
		/// the U32 registers 7022 and 7023.
		/// </summary>
		public Dictionary<int, string> faultCode = new Dictionary<int, string>(); //fault description
		/// <summary>
		/// Field initializers run before the constructor body, so these settings are read once per
		/// form instance. A missing key yields null.
		/// </summary>
		public string pageRefresh = ConfigurationManager.AppSettings["PageRefresh"];
		public string devicePresent = ConfigurationManager.AppSettings["DevicePresent"];
		public string savePath = ConfigurationManager.AppSettings["SavePath"];
		public string logPath = ConfigurationManager.AppSettings["LogPath"];
		public string tmpPath = ConfigurationManager.AppSettings["TmpPath"];
		/// <summary>
		/// Convert.ToInt32 turns a missing (null) setting into 0 and throws FormatException on
		/// non-numeric text, so a bad value stops the form from being constructed.
		/// </summary>
		public int commLogMax = Convert.ToInt32(ConfigurationManager.AppSettings["CommLogMax"]);
		/// <summary>
		/// Becomes sTimer.Interval in the constructor. A Windows Forms timer rejects an interval
		/// below 1, so a missing or zero setting makes that assignment throw.
		/// </summary>
		public int iTimerInterval = Convert.ToInt32(ConfigurationManager.AppSettings["RefreshCurrentTimeInterval"]);
		/// <summary>
		/// This flag and the ones below hold "Y"/"N" or other text rather than bool, so any
		/// comparison against them must use the same spelling and case.
		/// </summary>
		public string lostFocusDone = "Y";

		/// <summary>
		/// Holds control names in a fixed order, with indexes 0 to 26 all set by the constructor.
		/// Code that reads by position depends on that order. Some entries, such as txtSoftwareVer,
		/// txtContrHour, txtCutoffFreq, txtAlmTotSet and txtComment, have no entry in tbList.
		/// </summary>
		public string[] template = new string[27];
		public string hexRequest = string.Empty;

		/// <summary>
		/// Named table for K-factor data; no columns are defined in this constructor.
		/// </summary>
		public DataTable dtKFactor = new DataTable("dtKFactor");
		public string gLogType = string.Empty;
		public string gSkipSelectionChanged = "N";
		public string gFlowUnit = string.Empty;

		public string SoftwareVersion = string.Empty;
		public string DeviceType = "0";

        public string ZTableDownloadFailure = "N";
		/// <summary>
		/// Starts at 27, the same number as the length of template.
		/// </summary>
		public int kfIndex = 27;
		public short irbAlarmOutPrev = 0;
		/// <summary>
		/// Kept as text with a starting value of "0", the same form as the combo Value strings.
		/// </summary>
		public string sPulsePreviousValue = "0";

		public frmSettings()
		{
			// Numbers are shown and read with '.' as the decimal point, as the invariant parses
			// and the numeric checks of this form expect, whatever the PC's regional settings.
			var culture = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			// Only NumberFormat is swapped, so date and other formats still follow the user's
			// culture.
			culture.NumberFormat = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
			// The culture is set before InitializeComponent, so the controls are created while the
			// new culture is in effect on the UI thread.
			Thread.CurrentThread.CurrentCulture = culture;
			InitializeComponent();

			// 65600 elements is enough to index by any ushort address from 0 to 65535, with 64 to
			// spare.
			_registerData = new ushort[65600];

			// aTimer fires every 5000 ms but starts disabled; something else in the form has to
			// enable it.
			aTimer.Interval = 5000;
			aTimer.Tick += new EventHandler(atimer_Tick);
			aTimer.Enabled = false;

			// Like aTimer, sTimer starts disabled. Its period comes from
			// RefreshCurrentTimeInterval.
			sTimer.Interval = iTimerInterval;
			sTimer.Tick += new EventHandler(stimer_Tick);
			sTimer.Enabled = false;

			// All eleven radio buttons share one handler, so radioButton_CheckedChanged has to
			// tell them apart by sender. It also runs once for the button being unchecked and once
			// for the button being checked.
			rbAnalogOut1.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbAnalogOut2.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbAnalogOut3.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbAnalogOut4.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbTestPulse.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbReleasePulse.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbAlarmOut5.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbAlarmOut1.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbAlarmOut0.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbAlarmOut4.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			rbAlarmOut2.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			// Tab changes on tabControl3 go to the handler named SSTab1_SelectedIndexChanged.
			tabControl3.SelectedIndexChanged += new EventHandler(SSTab1_SelectedIndexChanged);

            // The comparison is exact and case-sensitive. A missing setting is null and falls to
            // the else branch, which hides the test controls.
            if(System.Configuration.ConfigurationManager.AppSettings["TestVisible"] == "WS")
            {
                // The wider size makes room for the test controls that this branch makes visible.
                Size = new Size(995, 575);

                lblTestPanel1.Visible = true;
                lblTestPanel2.Visible = true;
                lblTestPanel3.Visible = true;
                lblTestPanel4.Visible = true;
                lblTestPanel5.Visible = true;
                lblTestPanel6.Visible = true;
                lblAlarmOut.Visible = true;
                lblAnalogOut.Visible = true;
                cmbAlarmOut.Visible = true;
                cmbAnalogOut.Visible = true;
                txt4000PrevValue.Visible = true;
                txt4011PrevValue.Visible = true;
                txtReg4000.Visible = true;
                txtReg4003.Visible = true;
                txtReg4011.Visible = true;
                btnGet4000.Visible = true;
                btnGet4003.Visible = true;
                btnGet4011.Visible = true;
                dataGridView2.Visible = true;
                txtAvgKFactorGal.Visible = true;
            }
            else
            {
                // The narrower size matches hiding the same set of controls that the other branch
                // shows.
                Size = new Size(780, 575);

                lblTestPanel1.Visible = false;
                lblTestPanel2.Visible = false;
                lblTestPanel3.Visible = false;
                lblTestPanel4.Visible = false;
                lblTestPanel5.Visible = false;
                lblTestPanel6.Visible = false;
                lblAlarmOut.Visible = false;
                lblAnalogOut.Visible = false;
                cmbAlarmOut.Visible = false;
                cmbAnalogOut.Visible = false;
                txt4000PrevValue.Visible = false;
                txt4011PrevValue.Visible = false;
                txtReg4000.Visible = false;
                txtReg4003.Visible = false;
                txtReg4011.Visible = false;
                btnGet4000.Visible = false;
                btnGet4003.Visible = false;
                btnGet4011.Visible = false;
                dataGridView2.Visible = false;
                txtAvgKFactorGal.Visible = false;
            }

            // Directory.Exists returns false for a null path, and CreateDirectory then throws
            // ArgumentNullException, so a missing SavePath, LogPath or TmpPath stops construction.
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(savePath))
			{
				Directory.CreateDirectory(savePath);
			}

			if (!Directory.Exists(logPath))
			{
				Directory.CreateDirectory(logPath);
			}            

			// The handler is attached once, in the constructor, so each printed page raises it
			// exactly once.
			printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);			

			if (!Directory.Exists(tmpPath))
			{
				Directory.CreateDirectory(tmpPath);
			}

			if (!Directory.Exists(logPath))
			{
				Directory.CreateDirectory(logPath);
			}

            // Value is the numeric code as text. The codes run 0 to 10 and match the 2000 (Total
            // Units) entry in regLimit, for example "m3" is "9".
            cmbFLowUnits.Items.Add(new Unit() { Name = "gal", Value = "0" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "bbl", Value = "1" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "L", Value = "2" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "lb", Value = "3" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "kg", Value = "4" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "acf", Value = "5" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "acf x 1000", Value = "6" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "scf", Value = "7" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "scf x 1000", Value = "8" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "m3", Value = "9" });
            cmbFLowUnits.Items.Add(new Unit() { Name = "nm3", Value = "10" });
			cmbFLowUnits.DisplayMember = "Name";
			cmbFLowUnits.ValueMember = "Value";

            // This list has no x1000 entries, so its codes differ from the flow-unit list after
            // "kg": acf is 5 in both lists, but scf is 6 here and 7 there, and m3 is 7 here and 9
            // there. The two lists must not share values.
            cmbKFactorUnits.Items.Add(new Unit() { Name = "gal", Value = "0" });
            cmbKFactorUnits.Items.Add(new Unit() { Name = "bbl", Value = "1" });
            cmbKFactorUnits.Items.Add(new Unit() { Name = "Liters", Value = "2" });
            cmbKFactorUnits.Items.Add(new Unit() { Name = "lb", Value = "3" });
            cmbKFactorUnits.Items.Add(new Unit() { Name = "kg", Value = "4" });
			cmbKFactorUnits.Items.Add(new Unit() { Name = "acf", Value = "5" });
			cmbKFactorUnits.Items.Add(new Unit() { Name = "scf", Value = "6" });
			cmbKFactorUnits.Items.Add(new Unit() { Name = "m3", Value = "7" });
			cmbKFactorUnits.Items.Add(new Unit() { Name = "nm3", Value = "8" });
			cmbKFactorUnits.DisplayMember = "Name";
			cmbKFactorUnits.ValueMember = "Value";

			// Codes follow the 1008 limit text: "0=No, 1=Yes".
			cmbLockUnit.Items.Add(new Unit() { Name = "No", Value = "0" });
			cmbLockUnit.Items.Add(new Unit() { Name = "Yes", Value = "1" });
			cmbLockUnit.DisplayMember = "Name";
			cmbLockUnit.ValueMember = "Value";

			// The decimal-point lists all offer 0 to 3, which matches the "0-3" limits of
			// registers 2001, 2004 and 2010.
			cmbTotalDec.Items.Add(new Unit() { Name = "0", Value = "0" });
			cmbTotalDec.Items.Add(new Unit() { Name = "1", Value = "1" });
			cmbTotalDec.Items.Add(new Unit() { Name = "2", Value = "2" });
			cmbTotalDec.Items.Add(new Unit() { Name = "3", Value = "3" });
			cmbTotalDec.DisplayMember = "Name";
			cmbTotalDec.ValueMember = "Value";

			// Codes follow the 2005 limit text: 0 is Average and 1 is Linear.
			cmbKFMethod.Items.Add(new Unit() { Name = "Average", Value = "0" });
			cmbKFMethod.Items.Add(new Unit() { Name = "Linear", Value = "1" });
			cmbKFMethod.DisplayMember = "Name";
			cmbKFMethod.ValueMember = "Value";

			// Codes follow the 2003 limit text: sec=0 up to day=3.
			cmbRateTime.Items.Add(new Unit() { Name = "sec", Value = "0" });
			cmbRateTime.Items.Add(new Unit() { Name = "min", Value = "1" });
			cmbRateTime.Items.Add(new Unit() { Name = "hr", Value = "2" });
			cmbRateTime.Items.Add(new Unit() { Name = "day", Value = "3" });
			cmbRateTime.DisplayMember = "Name";
			cmbRateTime.ValueMember = "Value";

			cmbRateDecimal.Items.Add(new Unit() { Name = "0", Value = "0" });
			cmbRateDecimal.Items.Add(new Unit() { Name = "1", Value = "1" });
			cmbRateDecimal.Items.Add(new Unit() { Name = "2", Value = "2" });
			cmbRateDecimal.Items.Add(new Unit() { Name = "3", Value = "3" });
			cmbRateDecimal.DisplayMember = "Name";
			cmbRateDecimal.ValueMember = "Value";

			cmbKFactorDec.Items.Add(new Unit() { Name = "0", Value = "0" });
			cmbKFactorDec.Items.Add(new Unit() { Name = "1", Value = "1" });
			cmbKFactorDec.Items.Add(new Unit() { Name = "2", Value = "2" });
			cmbKFactorDec.Items.Add(new Unit() { Name = "3", Value = "3" });
			cmbKFactorDec.DisplayMember = "Name";
			cmbKFactorDec.ValueMember = "Value";

            // Starts at code 1. Code 0 ("off" in the 4005 limit text) has no item in this list.
            cmbAnalogOut.Items.Add(new Unit() { Name = "rate", Value = "1" });
            cmbAnalogOut.Items.Add(new Unit() { Name = "4mA", Value = "2" });
            cmbAnalogOut.Items.Add(new Unit() { Name = "12mA", Value = "3" });
            cmbAnalogOut.Items.Add(new Unit() { Name = "20mA", Value = "4" });
			cmbAnalogOut.DisplayMember = "Name";
			cmbAnalogOut.ValueMember = "Value";

			// Codes 0 to 5 follow the 4011 limit text in the same order.
			cmbAlarmOut.Items.Add(new Unit() { Name = "off", Value = "0" });
			cmbAlarmOut.Items.Add(new Unit() { Name = "rate_low", Value = "1" });
			cmbAlarmOut.Items.Add(new Unit() { Name = "rate_high", Value = "2" });
			cmbAlarmOut.Items.Add(new Unit() { Name = "rate_lohi", Value = "3" });
			cmbAlarmOut.Items.Add(new Unit() { Name = "total", Value = "4" });
			cmbAlarmOut.Items.Add(new Unit() { Name = "test", Value = "5" });
			cmbAlarmOut.DisplayMember = "Name";
			cmbAlarmOut.ValueMember = "Value";

			// The label and the code differ: "1" is stored as 2, "10" as 3 and "100" as 4, which
			// follows the 4003 limit text "0=0, 2=1, 3=10, 4=100". Code 1 is never offered.
			cmbPulseScale.Items.Add(new Unit() { Name = "Off", Value = "0" });
			cmbPulseScale.Items.Add(new Unit() { Name = "1", Value = "2" });
			cmbPulseScale.Items.Add(new Unit() { Name = "10", Value = "3" });
			cmbPulseScale.Items.Add(new Unit() { Name = "100", Value = "4" });
			cmbPulseScale.DisplayMember = "Name";
			cmbPulseScale.ValueMember = "Value";

			// The label and the stored code differ. The codes 200, 100, 50 and 4 fall inside the
			// 4001 limit of 4-300, and in each entry the label times the code gives 400, for
			// example 8 × 50.
			cmbPulseFrequency.Items.Add(new Unit() { Name = "2", Value = "200" });
			cmbPulseFrequency.Items.Add(new Unit() { Name = "4", Value = "100" });
			cmbPulseFrequency.Items.Add(new Unit() { Name = "8", Value = "50" });
			cmbPulseFrequency.Items.Add(new Unit() { Name = "100", Value = "4" });
			cmbPulseFrequency.DisplayMember = "Name";
			cmbPulseFrequency.ValueMember = "Value";

			// Name is the number of points (2 to 20) and Value is that number minus 2. For
			// example, choosing "5" stores "3", so any conversion between the register and the
			// list has to add or subtract 2.
			cmbTablePoints.Items.Add(new Unit() { Name = "2", Value = "0" });
			cmbTablePoints.Items.Add(new Unit() { Name = "3", Value = "1" });
			cmbTablePoints.Items.Add(new Unit() { Name = "4", Value = "2" });
			cmbTablePoints.Items.Add(new Unit() { Name = "5", Value = "3" });
			cmbTablePoints.Items.Add(new Unit() { Name = "6", Value = "4" });
			cmbTablePoints.Items.Add(new Unit() { Name = "7", Value = "5" });
			cmbTablePoints.Items.Add(new Unit() { Name = "8", Value = "6" });
			cmbTablePoints.Items.Add(new Unit() { Name = "9", Value = "7" });
			cmbTablePoints.Items.Add(new Unit() { Name = "10", Value = "8" });
			cmbTablePoints.Items.Add(new Unit() { Name = "11", Value = "9" });
			cmbTablePoints.Items.Add(new Unit() { Name = "12", Value = "10" });
			cmbTablePoints.Items.Add(new Unit() { Name = "13", Value = "11" });
			cmbTablePoints.Items.Add(new Unit() { Name = "14", Value = "12" });
			cmbTablePoints.Items.Add(new Unit() { Name = "15", Value = "13" });
			cmbTablePoints.Items.Add(new Unit() { Name = "16", Value = "14" });
			cmbTablePoints.Items.Add(new Unit() { Name = "17", Value = "15" });
			cmbTablePoints.Items.Add(new Unit() { Name = "18", Value = "16" });
			cmbTablePoints.Items.Add(new Unit() { Name = "19", Value = "17" });
			cmbTablePoints.Items.Add(new Unit() { Name = "20", Value = "18" });
			cmbTablePoints.DisplayMember = "Name";
			cmbTablePoints.ValueMember = "Value";



			// These type names are the only ones regDef uses, so every regDef value can be looked
			// up here.
			regTypes.Add("U16", 2);
			regTypes.Add("U32", 4);
			regTypes.Add("FP32", 4);
			regTypes.Add("FP64", 8);
			// Address 0 is paired with regDesc "Invalid Register No." and an empty limit, so it
			// can stand in as a lookup result with no real register behind it.
			regDef.Add(0, "FP64");
			regDef.Add(1, "U16");
			regDef.Add(3, "U16");
			regDef.Add(5, "U16");
			regDef.Add(7, "U16");
			regDef.Add(32, "U16");
			// Addresses 700 and 701 hold FP32 even though their descriptions read as requests.
			regDef.Add(700, "FP32");
			regDef.Add(701, "FP32");
			regDef.Add(1002, "FP32");
			regDef.Add(1005, "U32");
			regDef.Add(1006, "U32");
			regDef.Add(1007, "U16");
			regDef.Add(1008, "U16");
			regDef.Add(1009, "U16");
			regDef.Add(1010, "U16");
			regDef.Add(1011, "U16");
			regDef.Add(1013, "U16");
			regDef.Add(1200, "U16");
			regDef.Add(1201, "U16");
			regDef.Add(1202, "U16");
			regDef.Add(1203, "U16");
			regDef.Add(1204, "U16");
			regDef.Add(1205, "U16");
			// In 2011 to 2089, each FP32 value takes a step of 2 addresses. Frequencies 1 to 12
			// start at 2011, K-factors 1 to 12 at 2035, frequencies 13 to 20 at 2059 and K-factors
			// 13 to 20 at 2075.
			regDef.Add(2000, "U16");
			regDef.Add(2001, "U16");
			regDef.Add(2003, "U16");
			regDef.Add(2004, "U16");
			regDef.Add(2005, "U16");
			regDef.Add(2006, "FP32");
			regDef.Add(2007, "U16");
			regDef.Add(2008, "U16");
			regDef.Add(2010, "U16");
			regDef.Add(2011, "FP32");
			regDef.Add(2013, "FP32");
			regDef.Add(2015, "FP32");
			regDef.Add(2017, "FP32");
			regDef.Add(2019, "FP32");
			regDef.Add(2021, "FP32");
			regDef.Add(2023, "FP32");
			regDef.Add(2025, "FP32");
			regDef.Add(2027, "FP32");
			regDef.Add(2029, "FP32");
			regDef.Add(2031, "FP32");
			regDef.Add(2033, "FP32");
			regDef.Add(2035, "FP32");
			regDef.Add(2037, "FP32");
			regDef.Add(2039, "FP32");
			regDef.Add(2041, "FP32");
			regDef.Add(2043, "FP32");
			regDef.Add(2045, "FP32");
			regDef.Add(2047, "FP32");
			regDef.Add(2049, "FP32");
			regDef.Add(2051, "FP32");
			regDef.Add(2053, "FP32");
			regDef.Add(2055, "FP32");
			regDef.Add(2057, "FP32");
			regDef.Add(2059, "FP32");
			regDef.Add(2061, "FP32");
			regDef.Add(2063, "FP32");
			regDef.Add(2065, "FP32");
			regDef.Add(2067, "FP32");
			regDef.Add(2069, "FP32");
			regDef.Add(2071, "FP32");
			regDef.Add(2073, "FP32");
			regDef.Add(2075, "FP32");
			regDef.Add(2077, "FP32");
			regDef.Add(2079, "FP32");
			regDef.Add(2081, "FP32");
			regDef.Add(2083, "FP32");
			regDef.Add(2085, "FP32");
			regDef.Add(2087, "FP32");
			regDef.Add(2089, "FP32");
			// Register 4012 is FP64, yet 4013 follows it directly, so addresses here do not step
			// by type width.
			regDef.Add(4000, "U16");
			regDef.Add(4001, "U16");
			regDef.Add(4003, "U16");
			regDef.Add(4005, "U16");
			regDef.Add(4007, "FP32");
			regDef.Add(4009, "FP32");
			regDef.Add(4011, "U16");
			regDef.Add(4012, "FP64");
			regDef.Add(4013, "FP32");
			regDef.Add(4014, "FP32");
			// Addresses 7000 to 7004 are consecutive FP32 entries, and FP64 entries such as 7005
			// are followed directly by 7006, so this block also keeps no fixed stride.
			regDef.Add(7000, "FP32");
			regDef.Add(7001, "FP32");
			regDef.Add(7002, "FP32");
			regDef.Add(7003, "FP32");
			regDef.Add(7004, "FP32");
			regDef.Add(7005, "FP64");
			regDef.Add(7006, "FP32");
			regDef.Add(7007, "FP64");
			regDef.Add(7008, "FP32");
			regDef.Add(7009, "FP64");
			regDef.Add(7010, "FP32");
			regDef.Add(7011, "FP64");
			regDef.Add(7013, "FP64");
			regDef.Add(7014, "FP32");
			regDef.Add(7015, "FP64");
			regDef.Add(7016, "FP32");
			regDef.Add(7018, "FP32");
			regDef.Add(7019, "FP32");
			regDef.Add(7020, "FP32");
			// 7022 and 7023 are 32-bit registers; faultCode's keys 0 to 31 cover one bit each.
			regDef.Add(7022, "U32");
			regDef.Add(7023, "U32");
			regDef.Add(8000, "FP32");
			regDef.Add(8001, "FP32");
			regDef.Add(8002, "FP32");
			regDef.Add(8003, "FP32");
			regDef.Add(8004, "FP32");
			regDef.Add(8005, "FP32");
			regDef.Add(8006, "FP32");
			regDef.Add(8007, "FP32");
			regDef.Add(8010, "FP32");
			regDef.Add(8011, "FP32");
			regDef.Add(8012, "FP32");
			regDef.Add(8013, "U16");
			regDef.Add(8020, "FP32");
			regDef.Add(8021, "FP32");
			regDef.Add(8022, "FP32");
			regDef.Add(8023, "FP32");
            // The 9000 block describes Z-table size, steps, origin and row transfer, per regDesc.
            regDef.Add(9000, "U16");
            regDef.Add(9001, "U16");
            regDef.Add(9002, "FP32");
            regDef.Add(9003, "FP32");
            regDef.Add(9004, "FP32");
            regDef.Add(9005, "FP32");
            regDef.Add(9006, "FP32");
            regDef.Add(9007, "FP32");
            
			// regDesc uses the same keys as regDef, so a type and a description exist for every
			// defined address.
			regDesc.Add(0, "Invalid Register No.");
			regDesc.Add(1, "Clear Event Logs");
			regDesc.Add(3, "Clear Hourly Logs");
			regDesc.Add(5, "Clear Daily Logs");
			regDesc.Add(7, "Clear Grand Total");
			regDesc.Add(32, "Request Event Logs");
			regDesc.Add(700, "Request Hourly Logs");
			regDesc.Add(701, "Request Daily Logs");
			regDesc.Add(1002, "Software Version");
			regDesc.Add(1005, "Turbine Serial Number");
			regDesc.Add(1006, "Electronic ID Number");
			regDesc.Add(1007, "Password");
			regDesc.Add(1008, "Lock Unit");
			regDesc.Add(1009, "Slave Address");
			regDesc.Add(1010, "Baud Rate");
			regDesc.Add(1011, "Sample Time");
			regDesc.Add(1013, "Contract Hour");
			regDesc.Add(1200, "Year");
			regDesc.Add(1201, "Month");
			regDesc.Add(1202, "Day");
			regDesc.Add(1203, "Hour");
			regDesc.Add(1204, "Minute");
			regDesc.Add(1205, "Second");
			regDesc.Add(2000, "Total Units");
			regDesc.Add(2001, "Total Decimal Point");
			regDesc.Add(2003, "Rate Time Base");
			regDesc.Add(2004, "Rate Decimal Point");
			regDesc.Add(2005, "K-Factor Method");
			regDesc.Add(2006, "Average K-Factor");
			regDesc.Add(2007, "Low Frequency Cutoff");
			regDesc.Add(2008, "K-Factor Number of Points");
			regDesc.Add(2010, "K-Factor Decimal Point");
			// As a worked case, frequency n for n up to 12 sits at 2011 + 2(n−1) and its K-factor
			// at 2035 + 2(n−1). For n = 5 that gives 2019 and 2043.
			regDesc.Add(2011, "Frequency 1");
			regDesc.Add(2013, "Frequency 2");
			regDesc.Add(2015, "Frequency 3");
			regDesc.Add(2017, "Frequency 4");
			regDesc.Add(2019, "Frequency 5");
			regDesc.Add(2021, "Frequency 6");
			regDesc.Add(2023, "Frequency 7");
			regDesc.Add(2025, "Frequency 8");
			regDesc.Add(2027, "Frequency 9");
			regDesc.Add(2029, "Frequency 10");
			regDesc.Add(2031, "Frequency 11");
			regDesc.Add(2033, "Frequency 12");
			// K-factor 1 to 9 descriptions end in a space, so text built from them keeps that
			// trailing space.
			regDesc.Add(2035, "K-Factor 1 ");
			regDesc.Add(2037, "K-Factor 2 ");
			regDesc.Add(2039, "K-Factor 3 ");
			regDesc.Add(2041, "K-Factor 4 ");
			regDesc.Add(2043, "K-Factor 5 ");
			regDesc.Add(2045, "K-Factor 6 ");
			regDesc.Add(2047, "K-Factor 7 ");
			regDesc.Add(2049, "K-Factor 8 ");
			regDesc.Add(2051, "K-Factor 9 ");
			regDesc.Add(2053, "K-Factor 10");
			regDesc.Add(2055, "K-Factor 11");
			regDesc.Add(2057, "K-Factor 12");
			regDesc.Add(2059, "Frequency 13");
			regDesc.Add(2061, "Frequency 14");
			regDesc.Add(2063, "Frequency 15");
			regDesc.Add(2065, "Frequency 16");
			regDesc.Add(2067, "Frequency 17");
			regDesc.Add(2069, "Frequency 18");
			regDesc.Add(2071, "Frequency 19");
			regDesc.Add(2073, "Frequency 20");
			regDesc.Add(2075, "K-Factor 13");
			regDesc.Add(2077, "K-Factor 14");
			regDesc.Add(2079, "K-Factor 15");
			regDesc.Add(2081, "K-Factor 16");
			regDesc.Add(2083, "K-Factor 17");
			regDesc.Add(2085, "K-Factor 18");
			regDesc.Add(2087, "K-Factor 19");
			regDesc.Add(2089, "K-Factor 20");
			regDesc.Add(4000, "Pulse Function");
			regDesc.Add(4001, "Pulse Frequency (mS)");
			regDesc.Add(4003, "Pulse Scale");
			regDesc.Add(4005, "Analog Out Function");
			regDesc.Add(4007, "Analog Out Low");
			regDesc.Add(4009, "Analog Out High");
			regDesc.Add(4011, "Alarm Function");
			regDesc.Add(4012, "Alarm Total");
			regDesc.Add(4013, "Alarm Low Set");
			regDesc.Add(4014, "Alarm Rate");
			regDesc.Add(7000, "Hourly Log Pointer");
			regDesc.Add(7001, "Daily Log Pointer");
			regDesc.Add(7002, "Event Log Pointer");
			regDesc.Add(7003, "Date");
			regDesc.Add(7004, "Time");
			regDesc.Add(7005, "Grand Total");
			regDesc.Add(7006, "Rate");
			regDesc.Add(7007, "Daily Total");
			regDesc.Add(7008, "Daily Run Time (sec)");
			regDesc.Add(7009, "Hourly Total");
			regDesc.Add(7010, "Hourly Run Time (sec)");
			regDesc.Add(7011, "Current Total");
			regDesc.Add(7013, "Previous Day Total");
			regDesc.Add(7014, "Previous Day Run Time (sec)");
			regDesc.Add(7015, "Previous Hour Total");
			regDesc.Add(7016, "Previous Hour Run Time (sec)");
			regDesc.Add(7018, "Hourly Download Pointer");
			regDesc.Add(7019, "Daily Download Pointer");
			regDesc.Add(7020, "Event Download Pointer");
			regDesc.Add(7022, "Fault History");
			regDesc.Add(7023, "Active Faults");
			regDesc.Add(8000, "Temperature Min");
			regDesc.Add(8001, "Temperature Max");
			regDesc.Add(8002, "Temperature Default");
			regDesc.Add(8003, "Temperature Reference");
			regDesc.Add(8004, "Pressure Min");
			regDesc.Add(8005, "Pressure Max");
			regDesc.Add(8006, "Pressure Default");
			regDesc.Add(8007, "Pressure Reference");
			regDesc.Add(8010, "Density Default");
			regDesc.Add(8011, "Density Reference");
			regDesc.Add(8012, "Compressibility (Z) Reference");
			regDesc.Add(8013, "Compressibility Method");
			regDesc.Add(8020, "Request Flow Temperature");
			regDesc.Add(8021, "Request Flow Pressure");
			regDesc.Add(8022, "Request Flow Density");
			regDesc.Add(8023, "Request Flow Compressibility");
            regDesc.Add(9000, "numZTableRows");
			regDesc.Add(9001, "numZTableColumns");
            regDesc.Add(9002, "zTableTemperatureStep");
            regDesc.Add(9003, "zTablePressureStep");
            regDesc.Add(9004, "lowestZTableTemperature");
            regDesc.Add(9005, "lowestZTablePressure");
            regDesc.Add(9006, "read/ write new zTable row");
            regDesc.Add(9007, "write only:  erase flash then write new zTable");

			// These limit strings are only shown to the user, not parsed. An empty string means no
			// limit text, and 9006 and 9007 repeat their descriptions here.
			regLimit.Add(0, "");
			regLimit.Add(1005, "1-9999999");
			regLimit.Add(1006, "1-99999999");
			regLimit.Add(1007, "0000-9999");
			regLimit.Add(1008, "0=No, 1=Yes");
			regLimit.Add(1009, "0-253");
			regLimit.Add(1010, "0 = 9600, 1 = 57600, 2 = 115200");
			regLimit.Add(1011, "1-80");
			regLimit.Add(1013, "1-24");
			regLimit.Add(1200, "0-99");
			regLimit.Add(1201, "1-12");
			regLimit.Add(1202, "1-31");
			regLimit.Add(1203, "1-24");
			regLimit.Add(1204, "0-59");
			regLimit.Add(1205, "0-59");
			// The code lists in these strings are what the combo Values above follow, so changing
			// either side means changing both.
			regLimit.Add(2000, "0=gal, 1=bbl, 2=L, 3=lb, 4=kg, 5=acf, 6=acfx1000, 7=scf, 8=scfx1000, 9=m3, 10=nm3");
			regLimit.Add(2001, "0-3");
			regLimit.Add(2003, "0=sec, 1=min, 2=hr, 3=day");
			regLimit.Add(2004, "0-3");
			regLimit.Add(2005, "0=Average, 1=Linear");
			regLimit.Add(2006, "0.001-9999999");
			regLimit.Add(2007, "0-100");
			regLimit.Add(2008, "2-20");
			regLimit.Add(2010, "0-3");
			regLimit.Add(2011, "0.001-5000.000");
			regLimit.Add(2013, "0.001-5000.000");
			regLimit.Add(2015, "0.001-5000.000");
			regLimit.Add(2017, "0.001-5000.000");
			regLimit.Add(2019, "0.001-5000.000");
			regLimit.Add(2021, "0.001-5000.000");
			regLimit.Add(2023, "0.001-5000.000");
			regLimit.Add(2025, "0.001-5000.000");
			regLimit.Add(2027, "0.001-5000.000");
			regLimit.Add(2029, "0.001-5000.000");
			regLimit.Add(2031, "0.001-5000.000");
			regLimit.Add(2033, "0.001-5000.000");
			regLimit.Add(2035, "0.001-9999999");
			regLimit.Add(2037, "0.001-9999999");
			regLimit.Add(2039, "0.001-9999999");
			regLimit.Add(2041, "0.001-9999999");
			regLimit.Add(2043, "0.001-9999999");
			regLimit.Add(2045, "0.001-9999999");
			regLimit.Add(2047, "0.001-9999999");
			regLimit.Add(2049, "0.001-9999999");
			regLimit.Add(2051, "0.001-9999999");
			regLimit.Add(2053, "0.001-9999999");
			regLimit.Add(2055, "0.001-9999999");
			regLimit.Add(2057, "0.001-9999999");
			regLimit.Add(2059, "0.001-5000.000");
			regLimit.Add(2061, "0.001-5000.000");
			regLimit.Add(2063, "0.001-5000.000");
			regLimit.Add(2065, "0.001-5000.000");
			regLimit.Add(2067, "0.001-5000.000");
			regLimit.Add(2069, "0.001-5000.000");
			regLimit.Add(2071, "0.001-5000.000");
			regLimit.Add(2073, "0.001-5000.000");
			regLimit.Add(2075, "0.001-9999999");
			regLimit.Add(2077, "0.001-9999999");
			regLimit.Add(2079, "0.001-9999999");
			regLimit.Add(2081, "0.001-9999999");
			regLimit.Add(2083, "0.001-9999999");
			regLimit.Add(2085, "0.001-9999999");
			regLimit.Add(2087, "0.001-9999999");
			regLimit.Add(2089, "0.001-9999999");
			regLimit.Add(4000, "0=off, 1=on, 2=test");
			regLimit.Add(4001, "4-300");
			regLimit.Add(4003, "0=0, 2=1, 3=10, 4=100");
			regLimit.Add(4005, "0=off, 1=rate, 2=4mA, 3=12mA, 4=20mA");
			regLimit.Add(4007, "0.000-999998");
			regLimit.Add(4009, "0.001-999999");
			regLimit.Add(4011, "0=off, 1=rate_low, 2=rate_high, 3=rate_lohi, 4=total, 5=test");
			regLimit.Add(4012, "0.001-9999999");
			// Each of these lists one range followed by alternatives separated by commas, so
			// splitting on "-" or "," gives more than two parts.
			regLimit.Add(4013, "0.001-99999,99999.9,9999.99,999.999");
			regLimit.Add(4014, "0.001-99999,99999.9,9999.99,999.999");
			regLimit.Add(7000, "");
			regLimit.Add(7001, "");
			regLimit.Add(7002, "");
			regLimit.Add(7003, "");
			regLimit.Add(7004, "");
			regLimit.Add(7005, "");
			regLimit.Add(7006, "");
			regLimit.Add(7007, "");
			regLimit.Add(7008, "");
			regLimit.Add(7009, "");
			regLimit.Add(7010, "");
			regLimit.Add(7011, "0-99999999,9999999.9,999999.99,99999.999");
			regLimit.Add(7013, "");
			regLimit.Add(7014, "");
			regLimit.Add(7015, "");
			regLimit.Add(7016, "");
			regLimit.Add(7018, "");
			regLimit.Add(7019, "");
			regLimit.Add(7020, "");
			regLimit.Add(7022, "");
			regLimit.Add(7023, "");
			regLimit.Add(8000, "");
			regLimit.Add(8001, "");
			regLimit.Add(8002, "");
			regLimit.Add(8003, "");
			regLimit.Add(8004, "");
			regLimit.Add(8005, "");
			regLimit.Add(8006, "");
			regLimit.Add(8007, "");
			regLimit.Add(8010, "");
			regLimit.Add(8011, "");
			regLimit.Add(8012, "");
			regLimit.Add(8013, "");
			regLimit.Add(8020, "");
			regLimit.Add(8021, "");
			regLimit.Add(8022, "");
			regLimit.Add(8023, "");
            // Address 9000 has the text "20" with no range separator.
            regLimit.Add(9000, "20");
            regLimit.Add(9001, "20");
            regLimit.Add(9002, "");
            regLimit.Add(9003, "");
            regLimit.Add(9004, "");
            regLimit.Add(9005, "");
            regLimit.Add(9006, "read/ write new zTable row");
            regLimit.Add(9007, "write only:  erase flash then write new zTable");

			// The texts are only looked up by number; the keys run 0 to 31 with no gaps.
			faultCode.Add(0, "Reset, brownout");
			faultCode.Add(1, "Reset, reset pin");
			faultCode.Add(2, "Reset, DoBOR");
			faultCode.Add(3, "Reset, wakeup from LPM5");
			faultCode.Add(4, "Reset, security violation");
			faultCode.Add(5, "Reset, supply voltage supervisor low");
			faultCode.Add(6, "Reset, supply voltage supervisor high");
			faultCode.Add(7, "Reset, supply voltage monitor low");
			faultCode.Add(8, "Reset, supply voltage monitor high");
			faultCode.Add(9, "Reset, DoPOR");
			faultCode.Add(10, "Reset, watchdog timer timeout");
			faultCode.Add(11, "Reset, watchdog timer key violation");
			faultCode.Add(12, "Reset, flash key violation");
			faultCode.Add(13, "Reset, PLL unlock");
			faultCode.Add(14, "Reset, peripheral/configuration area fetch");
			faultCode.Add(15, "Reset, power management key violation");
			faultCode.Add(16, "Low battery");
			faultCode.Add(17, "Pulse output overflow");
			faultCode.Add(18, "Alarm, rate low");
			faultCode.Add(19, "Alarm, rate high");
			faultCode.Add(20, "Alarm, total");
			faultCode.Add(21, "Flash segment 1 invalid");
			faultCode.Add(22, "Flash segment 2 invalid");
			faultCode.Add(23, "Maximum input frequency exceeded");
			faultCode.Add(24, "EEPROM read error on startup");
			faultCode.Add(25, "Code execution error");
			faultCode.Add(26, "Flow rate exceeds 20mA setting");
			faultCode.Add(27, "Spare 5");
			faultCode.Add(28, "Spare 4");
			faultCode.Add(29, "Spare 3");
			faultCode.Add(30, "Spare 2");
			faultCode.Add(31, "Spare 1");

			// Addresses here must be keys of regDef for a type lookup to work; 9999, used for
			// cmbKFactorUnits, has no entry in regDef, regDesc or regLimit.
			tbList.Add("txtIDNumber", 1006);
			tbList.Add("txtPassword", 1007);
			tbList.Add("cmbLockUnit", 1008);
			tbList.Add("txtSampleTime", 1011);
			tbList.Add("txtTurbineSN", 1005);
			tbList.Add("cmbFLowUnits", 2000);
			tbList.Add("cmbTotalDec", 2001);
			tbList.Add("cmbRateTime", 2003);
			tbList.Add("cmbRateDecimal", 2004);
			tbList.Add("cmbKFactorDec", 2010);
			tbList.Add("cmbTablePoints", 2008);
			tbList.Add("txtAvgKFactor", 2006);
			tbList.Add("cmbKFMethod", 2005);
			// Two controls share address 7011: txtSetTotFlow edits it and tbFlowTotalPM shows it.
			tbList.Add("txtSetTotFlow", 7011);
			tbList.Add("cmbAnalogOut", 4005);
			tbList.Add("txtAnalogLow", 4007);
			tbList.Add("txtAnalogHigh", 4009);
			tbList.Add("cmbAlarmOut", 4011);
			tbList.Add("txtAlarmRate", 4014);
			tbList.Add("txtAlarmTotal", 4012);
			tbList.Add("cmbPulseFrequency", 4001);
			tbList.Add("cmbPulseScale", 4003);
			tbList.Add("tbFlowRatePM", 7006);
			tbList.Add("tbFlowTotalPM", 7011);
			tbList.Add("cmbKFactorUnits", 9999);

			// The order here fixes each control's position, and index 26 is the last slot of the
			// 27-element array.
			template[0] = "txtSoftwareVer";
			template[1] = "txtIDNumber";
			template[2] = "txtPassword";
			template[3] = "cmbLockUnit";
			template[4] = "txtSampleTime";
			template[5] = "txtContrHour";
			template[6] = "txtTurbineSN";
			template[7] = "cmbFLowUnits";
			template[8] = "cmbTotalDec";
			template[9] = "cmbRateTime";
			template[10] = "cmbRateDecimal";
			template[11] = "txtCutoffFreq";
			template[12] = "cmbKFactorDec";
			template[13] = "cmbTablePoints";
			template[14] = "txtAvgKFactor";
			template[15] = "cmbKFMethod";
			template[16] = "txtSetTotFlow";
			template[17] = "cmbAnalogOut";
			template[18] = "txtAnalogLow";
			template[19] = "txtAnalogHigh";
			template[20] = "cmbAlarmOut";
			template[21] = "txtAlarmRate";
			template[22] = "txtAlarmTotal";
			template[23] = "txtAlmTotSet";
			template[24] = "cmbPulseScale";
			template[25] = "cmbKFactorUnits";
			template[26] = "txtComment";
		}
	}
}
