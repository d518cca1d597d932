/*
 * Holds the fields of the settings form: the designer controls for its tab pages, menus, grids and
 * charts, and the connection state kept beside them, which is a socket, a ModbusClient, an
 * ICommClient, a serial port and a register buffer with a 16-bit start address and length. Control
 * fields have no initializer, so each stays null until it is assigned. The five log DataTables are
 * created with the form and are public, so any code holding the form can read or replace them.
 * Dispose releases the designer container only when called from managed code, and always passes on
 * to the base Form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Media;
using Excel = Microsoft.Office.Interop.Excel;
using HitXLib;
using System.Data;
using HitXCommon;
using HitXLib.Protocols;
using Microsoft.VisualBasic;

namespace HitXMaster
{
    public partial class frmSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// This holds designer-created components that are not controls. Dispose releases
        /// everything registered in it.
        /// </summary>
        protected System.ComponentModel.IContainer components;
        /// <summary>
        /// Fields marked protected can be reached from forms derived from frmSettings, while the
        /// private ones can be reached only from frmSettings' own code. Every control field here
        /// starts as null and refers to a control only after it is assigned.
        /// </summary>
        protected GroupBox groupBox4;
        protected ListBox listBoxCommLog;
        protected Button buttonClear;
        /// <summary>
        /// OpenFileDialog and SaveFileDialog are components rather than controls. They take no
        /// place on the form and appear only when ShowDialog is called, which returns
        /// DialogResult.OK when the user confirms a file, so FileName should be read only after
        /// that result.
        /// </summary>
        protected OpenFileDialog openFileDialog;
        protected SaveFileDialog saveFileDialog;
        protected Button buttonPauseLog;
        /// <summary>
        /// Seven MenuStrip fields are declared in all. A ToolStripMenuItem shows only under the
        /// strip or item whose Items or DropDownItems collection holds it.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem configurationToolStripMenuItem;
        private ToolStripMenuItem processMonitorToolStripMenuItem;
        private ToolStripMenuItem logsToolStripMenuItem;
        private ToolStripMenuItem comPortToolStripMenuItem;
        protected DataTab dataTab3;
        protected DataTab dataTab4;
        /// <summary>
        /// A StatusStrip shows only the ToolStripStatusLabel items held in its Items collection.
        /// </summary>
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatuslblConnection;
        private ToolStripStatusLabel toolStripStatuslblComInfo;
        private ToolStripStatusLabel toolStripStatuslblDate;
        private ToolStripMenuItem adminToolStripMenuItem;
        private ToolStripMenuItem functionsToolStripMenuItem;
        protected Button btnSaveComLog;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        protected GroupBox groupBoxRTU;
        /// <summary>
        /// A TabPage is shown only while it is in a TabControl's TabPages collection. Taking it out
        /// hides its controls but does not dispose them.
        /// </summary>
        private TabPage tabTest;
        private TextBox txtHexLog;
        private TextBox txt7020;
        private TextBox txt7020Val;
        private TextBox txtCoilNo;
        private TextBox txt7002;
        private TextBox txt7002Val;
        private TextBox txt7019;
        private TextBox txt7019Val;
        private TextBox txt7001;
        private TextBox txt7001Val;
        private TextBox txt7018;
        private TextBox txt7018Val;
        private TextBox txt7000;
        private TextBox txt7000Val;
        private Button btnParseLog;
        private Label label77;
        private Label label78;
        private Label label76;
        private Button btnGetBits;
        private GroupBox groupBox7;
        private Label label6;
        private TextBox txtHexConvertedNew;
        private TextBox txtHexNew;
        private Button btnTestEventLog;
        private Label label84;
        private TextBox txtValue3;
        private TextBox txtValue2;
        private Label label83;
        private Label label82;
        private Label label81;
        private TextBox txtReg3Hex;
        private Label label70;
        private TextBox txtReg2Hex;
        private Label label68;
        private TextBox txtReg1Hex;
        private TextBox txtValue1;
        private Label label67;
        private TextBox txtHexConverted;
        private TextBox txtHex;
        private Button button2;
        private Button button1;
        private Label label65;
        private TextBox txtResponse;
        private Label label69;
        private TextBox txtRequest;
        private Label label43;
        private TextBox txtRegNoTst;
        private GroupBox groupBox8;
        private Button btnReadTst;
        private Button btnWriteTst;
        private Label label22;
        private TextBox txtValueTst;
        private Label label15;
        private TextBox txtRegQtyTst;
        private Label label75;
        private GroupBox grpOnOff;
        /// <summary>
        /// With AutoCheck on, which is the default, checking a RadioButton unchecks the other radio
        /// buttons in the same parent container. rbON and rbOFF therefore act as one either-or
        /// choice only while they share a parent.
        /// </summary>
        private RadioButton rbON;
        private RadioButton rbOFF;
        private Button btnReadEventLog;
        private Button btnWrite5;
        private Label label62;
        private Button btnTerminal;
        private Label label63;
        private Label label64;
        private Button btnReadDailyLog;
        private Button btnReadHourlyLog;
        private Label label2;
        private Label label53;
        private Label label54;
        private Label label60;
        private Label label61;
        private Label label49;
        private Label label51;
        private Label label46;
        private Label label47;
        private Label label45;
        private TabPage tabConfiguration;
        private Panel panel1;
        private MyTabControl tabControl3;
        private TabPage tabHome;
        private Button btnSetTime;
        private Button btnClearGrandTotal;
        private TextBox txtSoftwareVer;
        private Button btnClearTotal;
        protected Label label32;
        /// <summary>
        /// Until an item is chosen or set, a ComboBox reports SelectedIndex -1 and SelectedItem
        /// null. With the default DropDown style, Text can also hold typed text that is not in
        /// Items, so code that reads these combo boxes has to allow for both cases.
        /// </summary>
        private ComboBox cmbLockUnit;
        private TextBox txtSetTotFlow;
        private Label label31;
        private TextBox txtContrHour;
        private Label label30;
        private TextBox txtSampleTime;
        private Label label29;
        private Label label28;
        private TextBox txtPassword;
        private Label label25;
        private Label lblTime;
        private Label label26;
        private Label lblDate;
        private Label label27;
        private Label label24;
        private TextBox txtIDNumber;
        private Label label23;
        private MenuStrip menuStrip3;
        private ToolStripMenuItem fIleOpenStripMenu3;
        private ToolStripMenuItem fileSaveStripMenu3;
        private ToolStripMenuItem uploadStripMenu3;
        private ToolStripMenuItem downloadStripMenu3;
        private ToolStripMenuItem printStripMenu3;
        private ToolStripMenuItem setTimeAndDateToolStripMenuItem;
        private TabPage tabFlow;
        /// <summary>
        /// A DataGridView raises DataError when a cell value cannot be formatted or parsed for its
        /// column, and it shows a default error dialog when no handler is attached.
        /// </summary>
        private DataGridView dataGridView2;
        /// <summary>
        /// Each DataGridViewTextBoxColumn field refers to one column object that shows and edits
        /// its cells as text. The order of the columns in a grid is set where they are added to its
        /// Columns collection, not by the order of these fields.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private Button btnTransferTable;
        private MenuStrip menuStrip4;
        private ToolStripMenuItem fIleOpenStripMenu4;
        private ToolStripMenuItem fileSaveStripMenu4;
        private ToolStripMenuItem uploadStripMenu4;
        private ToolStripMenuItem downloadStripMenu4;
        private ToolStripMenuItem printStripMenu4;
        private Button btnLoadfromExcel;
        private DataGridView dataGridView1;
        /// <summary>
        /// Nbr, Frequency and KFactor are column objects, not cell values. A value is read through
        /// a row's Cells collection, which accepts either a column's Index or its Name.
        /// </summary>
        private DataGridViewTextBoxColumn Nbr;
        private DataGridViewTextBoxColumn Frequency;
        private DataGridViewTextBoxColumn KFactor;
        protected Label label13;
        private ComboBox cmbRateDecimal;
        private Label label11;
        private ComboBox cmbKFMethod;
        private Label label41;
        private TextBox txtAvgKFactor;
        private Label label40;
        private ComboBox cmbTablePoints;
        private Label label39;
        private ComboBox cmbKFactorDec;
        private Label label38;
        private TextBox txtCutoffFreq;
        private Label label37;
        private ComboBox cmbRateTime;
        private Label label36;
        private ComboBox cmbTotalDec;
        private Label label35;
        private ComboBox cmbFLowUnits;
        private Label label34;
        private TextBox txtTurbineSN;
        private Label label33;
        private TabPage tabOutputs;
        private Panel panel4;
        private ComboBox cmbPulseScale;
        private ComboBox cmbPulseOut;
        private Label label59;
        private TextBox txtPulseWidth;
        private Label label55;
        private Label label50;
        private Label label52;
        private Panel panel2;
        private TextBox txtAlarmHigh;
        private TextBox txtAlmTotSet;
        private Label label58;
        private Label label57;
        private Label label44;
        private TextBox txtAlarmLow;
        private ComboBox cmbAlarmOut;
        private Label label56;
        private GroupBox groupBox1;
        private GroupBox groupBox11;
        private Panel panel3;
        private ComboBox cmbAnalogOut;
        private Label label48;
        private TextBox txtAnalogLow;
        private TextBox txtAnalogHigh;
        private Label label17;
        private Label label19;
        private MenuStrip menuStrip5;
        private ToolStripMenuItem fIleOpenStripMenu5;
        private ToolStripMenuItem fileSaveStripMenu5;
        private ToolStripMenuItem uploadStripMenu5;
        private ToolStripMenuItem downloadStripMenu5;
        private ToolStripMenuItem printStripMenu5;
        private GroupBox groupBox5;
        private TabPage tabWellSite;
        private GroupBox groupBox12;
        private Button button3;
        protected Label label96;
        protected Label label85;
        protected TextBox textBox1;
        protected Label label86;
        protected TextBox textBox2;
        protected TextBox textBox3;
        protected Label label87;
        protected GroupBox groupBox2;
        private Button button4;
        protected Label label88;
        protected TextBox textBox4;
        protected Label label89;
        private Button button5;
        protected ComboBox comboBox1;
        protected Label label90;
        protected ComboBox comboBox2;
        protected ComboBox comboBox3;
        protected Label label91;
        protected Label label92;
        protected ComboBox comboBox4;
        protected Label label93;
        protected TextBox textBox5;
        protected Label label94;
        protected ComboBox comboBox5;
        protected Label label95;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem homeToolStripMenuItem;
        private ToolStripMenuItem flowToolStripMenuItem;
        private ToolStripMenuItem outputsToolStripMenuItem;
        private ToolStripMenuItem wellSiteToolStripMenuItem;
        private TabPage tabProcessMonitor;
        private TextBox txtResfreshRatePM;
        private TextBox tbPrevDayTotalPM;
        private TextBox tbGrandTotalPM;
        private TextBox tbCurrDayTotalPM;
        private TextBox tbFlowRatePM;
        private TextBox tbFlowTotalPM;
        private Label label42;
        private Button btnStopAutoUpdate;
        private Button btnStartAutoUpdate;
        private Button btnUpdateReadings;
        protected Label label21;
        private Label lblPrevDayTotalUnits;
        private Label label14;
        private Label lblGrandTotalUnits;
        private Label label20;
        private Label lblCurrDayTotalUnits;
        private Label label18;
        private Label lblFlowRateUnits;
        private Label label16;
        private Label lblFlowTotalUnits;
        private Label label3;
        private GroupBox groupBox9;
        private Label label79;
        private TextBox txtFHCode;
        protected Label label66;
        private TextBox txtAFCode;
        protected TextBox txtFaultHistory;
        private Label label80;
        protected TextBox txtActiveFaults;
        protected TabPage tabLogs;
        private MenuStrip menuStrip6;
        private ToolStripMenuItem downloadNewToolStripMenuItem;
        private ToolStripMenuItem downloadAllToolStripMenuItem;
        private ToolStripMenuItem markAsReadToolStripMenuItem;
        private ToolStripMenuItem clearSelectedLogToolStripMenuItem;
        private GroupBox grpPointsRangeD;
        private Button btnRedrawD;
        private Label lblPointsToD;
        private Label lblPointsFromD;
        /// <summary>
        /// These range boxes hold text. Turning that text into point numbers with int.Parse throws
        /// FormatException on empty or non-numeric text, while int.TryParse returns false and gives
        /// 0.
        /// </summary>
        private TextBox txtPointsToD;
        private TextBox txtPointsFromD;
        /// <summary>
        /// The charting namespace has no using directive in this file, so chart fields are declared
        /// with the full type name.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartDaily;
        private DataGridView gvDailyLog;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private Button btnEnlarge;
        private ComboBox cmbLogType;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartHourly;
        private DataGridView gvHourlyLog;
        private DataGridViewTextBoxColumn gvRecNo;
        private DataGridViewTextBoxColumn gvDate;
        private DataGridViewTextBoxColumn gvTime;
        private DataGridViewTextBoxColumn gvTotalFlow;
        private DataGridViewTextBoxColumn gvRunTime;
        private GroupBox groupBox6;
        private Label label74;
        private Label label73;
        private Label label72;
        private Label lblEventLog;
        private Label lblDailyLog;
        private Label lblHourlyLog;
        private MenuStrip menuStrip7;
        private ToolStripMenuItem fileOpenToolStripMenuItem;
        private ToolStripMenuItem fileSaveToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem printScreenToolStripMenuItem;
        private DataGridView gvEvents;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private GroupBox grpPointsRange;
        private Button btnRedraw;
        private Label lblPointsTo;
        private Label lblPointsFrom;
        private TextBox txtPointsTo;
        private TextBox txtPointsFrom;
        private TabPage tabComPort;
        private Panel pnlComPort;
        private Button buttonDisconnect;
        private Button btnAutoSearch;
        protected GroupBox grpStart;
        /// <summary>
        /// If a Modbus slave address is taken from these boxes, the serial standard gives single
        /// devices 1 to 247 and keeps 0 for broadcast. A value outside 1 to 247 therefore reaches
        /// no single device.
        /// </summary>
        protected ComboBox cmbSlaveID;
        protected Label label9;
        protected TextBox textBoxSlaveID;
        protected Label label4;
        protected ComboBox comboBoxSerialPorts;
        protected Label label5;
        /// <summary>
        /// If values from these boxes are applied to a SerialPort, DataBits must lie in 5 to 8, and
        /// StopBits.None is rejected. Both cases throw ArgumentOutOfRangeException.
        /// </summary>
        protected ComboBox comboBoxStopBits;
        protected ComboBox comboBoxBaudRate;
        protected Label label10;
        protected Label labelParity;
        protected ComboBox comboBoxParity;
        protected Label label7;
        protected TextBox textBoxSlaveDelay;
        protected Label lblComPort;
        protected ComboBox comboBoxDataBits;
        protected Label label1;
        private GroupBox groupBox10;
        protected Label lblFoundDevices;
        protected TextBox txtFoundDevices;
        protected Label label12;
        protected Label lblStopAddress;
        protected TextBox txtStopAddress;
        protected TextBox txtStartAddress;
        protected Label lblStartAddress;
        private Button btnConnectPort;
        private Panel panel5;
        private MyTabControl tabControl2;
        private Button btnParseDevices;
        private TabPage tabZTable;
        private DataGridView dataGridView3;
        private Button btnCancel;
        private Button btnDownloadZTable;
        private Button btnSaveZTable;
        private Button btnLoadZTable;
        private ToolStripMenuItem zTableToolStripMenuItem;
        private TextBox txtPresStep;
        private TextBox txtTempStep;
        private Label label71;
        private Label label8;
        private TextBox txtColumnsCount;
        private Label label98;
        private TextBox txtRowsCount;
        private Label label97;
        private TextBox txtComposition;
        private Label label99;
        private Button btnUploadZTable;
        private TextBox txtZCompressibility;
        private Label lblZCompressibility;
        private TextBox txtPressure;
        private Label lblPressure;
        private TextBox txtTemperature;
        private Label lblTemperature;
        private TabPage tabInputs;
        private GroupBox groupBox13;
        private Panel panel7;
        private ComboBox cmbPressure;
        private Label label103;
        private TextBox txtPressureMin;
        private TextBox txtPressureMax;
        private Label label104;
        private Label label105;
        private GroupBox groupBox3;
        private Panel panel6;
        private ComboBox cmbTemperature;
        private Label label100;
        private TextBox txtTempMin;
        private TextBox txtTempMax;
        private Label label101;
        private Label label102;
        private GroupBox groupBox14;
        private Panel panel8;
        private TextBox txtRefDensity;
        private Label lblRefDensity;
        private ComboBox cmbRefConditions;
        private Label label106;
        private TextBox txtRefTemp;
        private TextBox txtRefPres;
        private Label lblRefPres;
        private Label lblRefTemp;
        private ComboBox cmbDensityUnits;
        private Label lblDensityUnits;
        private Button btnUseDefaultZ;
        private TextBox textBox7;
        private Label lblDefaultZ;
        private TextBox textBox6;
        private Label lblRefZ;
        private ToolStripMenuItem inputsToolStripMenuItem;
        private Label label109;
        private Label label108;
        private Label label107;
        private Label labelRefPres;
        private Label labelRefTemp;
        private Button btnCalibrateInputs;
        private TabPage tabCalibrateInputs;
        private Label label110;

        /// <summary>
        /// The full type name is used even though System.Net.Sockets is imported, so the short name
        /// Socket would resolve to the same type. The field starts as null.
        /// </summary>
        protected System.Net.Sockets.Socket _socket;
        /// <summary>
        /// readonly only fixes the array reference after construction. The element values can still
        /// be overwritten, and the length stays whatever it was when the array was created.
        /// </summary>
        protected readonly ushort[] _registerData;
        /// <summary>
        /// These private fields start at their defaults, which are 0 for the ints and false for
        /// _logPaused.
        /// </summary>
        protected int _displayCtrlCount;
        private bool _logPaused;
        /// <summary>
        /// If this int is incremented past int.MaxValue, it wraps to int.MinValue in an unchecked
        /// context and throws OverflowException in a checked one.
        /// </summary>
        private int _transactionId;
        /// <summary>
        /// _driver and _portClient have no initializer, so they are null until assigned, and any
        /// member called on them before that throws NullReferenceException.
        /// </summary>
        private ModbusClient _driver;
        private ICommClient _portClient;
        /// <summary>
        /// The full type name is needed because System.IO.Ports is not imported in this file.
        /// </summary>
        private System.IO.Ports.SerialPort _uart;
        private int ix;
        private string stringToPrint;
        /// <summary>
        /// Each table is created together with the form instance, so none of them is null at
        /// construction. Because they are public fields, any code holding the form can still
        /// replace them with another table or with null.
        /// </summary>
        public System.Data.DataTable dtLog = new System.Data.DataTable();
        /// <summary>
        /// Field initializers run before any constructor body, so all five tables exist by the time
        /// a constructor runs. Each new DataTable starts with no columns and no rows, and each
        /// field holds a separate instance.
        /// </summary>
        public System.Data.DataTable dtLogOrig = new System.Data.DataTable();
        public System.Data.DataTable dtLogOrigH = new System.Data.DataTable();
        public System.Data.DataTable dtLogOrigD = new System.Data.DataTable();
        public System.Data.DataTable dtEventsOrig = new System.Data.DataTable();
        /// <summary>
        /// commLogCounter and isConnected can be written by any code holding the form. Their
        /// initializers only restate the defaults, 0 and false.
        /// </summary>
        public int commLogCounter = 0;
        public bool isConnected = false;
        /// <summary>
        /// With no initializer this starts as false, the default for a bool field.
        /// </summary>
        public bool devExists;
        /// <summary>
        /// This starts at -1, which is never a valid row index. It must be checked to be
        /// non-negative before it is used to index a grid or table row.
        /// </summary>
        public int gSelectedRow = -1;
        /// <summary>
        /// Register addresses and lengths are held as ushort to match the 16-bit address and
        /// quantity fields of Modbus, so the range is 0 to 65535. Arithmetic on ushort yields int,
        /// so storing a sum back needs a cast. In an unchecked context a result above 65535 wraps
        /// around; for example, 65530 + 10 stored back becomes 4.
        /// </summary>
        private ushort StartAddress;
        /// <summary>
        /// Like StartAddress, this is a ushort, so it starts at 0 and holds 0 to 65535.
        /// </summary>
        private ushort _dataLength;
        /// <summary>
        /// A Bitmap holds an unmanaged GDI+ image and implements IDisposable. Pointing this field
        /// at a new Bitmap does not release the old one unless Dispose is called on it first.
        /// </summary>
        private System.Drawing.Bitmap memoryImage;

        #region Methods

        /// <summary>
        /// Releases what the form owns. When disposing is true the call comes from Dispose() in
        /// managed code, so other managed objects such as the component container may be touched.
        /// When it is false the call comes from the finalizer path and they must not be.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer adds no non-control components, so this
            // check prevents a NullReferenceException in that case.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component registered in it, so those
                // components need no separate cleanup here.
                components.Dispose();
            }
            // This must run on every path, including when disposing is false, so that the base
            // Form can release its window handle and child controls. Dropping it would leave them
            // unreleased.
            base.Dispose(disposing);
        }

        #endregion
    }
}
