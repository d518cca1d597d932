/*
 * Manages the serial Modbus RTU link of the settings form. On load it restores the saved port and
 * mode settings, opens the port and finds a responding device. It then reads holding registers for
 * display, writes register blocks and logs traffic, and on close it saves the settings and
 * releases the port. btnConnect first tries the saved port, then, when devicePresent is "Y", steps
 * through the listed ports and baud rates, using VerifyConnection on register 1006 as the probe.
 * After connection, LanrovanRead, ReadU16 and LanrovanWrite share the _driver, _portClient and
 * _transactionId fields that btnConnect sets and DoDisconnect clears, while AppendLog collects all
 * log lines and _logPaused silences it during timed polling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using HitXCommon;
using HitXLib;
using HitXLib.Protocols;
using System.IO;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace HitXMaster
{
    public partial class frmSettings
    {
        #region Constructors
        /// <summary>
        /// Runs setup in a fixed order. Combo handlers are detached while default indexes are set,
        /// so they don't fire during setup. The port list is filled before LoadUserData so a saved
        /// port name can be shown. btnConnect runs after the saved port, baud and mode are in
        /// place, because it reads them back through the properties.
        /// </summary>
        void frmSettingsLoading(object sender, EventArgs e)
        {
            // Initialize
            //
            comboBoxBaudRate.SelectedIndexChanged -= comboBoxBaudRate_SelectedIndexChanged;
            comboBoxBaudRate.SelectedIndex = 0;
            comboBoxBaudRate.SelectedIndexChanged += comboBoxBaudRate_SelectedIndexChanged;
            cmbKFactorUnits.SelectedIndexChanged -= cb_Changed;
            cmbKFactorUnits.SelectedIndex = 0;
            cmbKFactorUnits.SelectedIndexChanged += cb_Changed;
            FillRTUDropDownLists();
            LoadUserData();
            ShowDataLength = true;
            cmbTablePoints.SelectedIndex = 10;
            cmbKFactorDec.SelectedIndex = 3;
            ToolTip theTip = new ToolTip();
            theTip.AutoPopDelay = 5000;
            theTip.InitialDelay = 1000;
            theTip.ReshowDelay = 500;
            theTip.ShowAlways = true;
            btnConnect();
            EnableEvents();
            tabControl3.SelectedIndex = 0;

        }

        /// <summary>
        /// Persists the current settings before DoDisconnect closes the port and clears the driver
        /// fields.
        /// </summary>
        private void frmSettingsClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveUserData();
            DoDisconnect();

        }

        /// <summary>
        /// Lists the serial ports the system reports and selects the first one if any exist; the
        /// index-change handler is detached meanwhile so filling the list starts no port change.
        /// </summary>
        private void FillRTUDropDownLists()
        {
            comboBoxSerialPorts.SelectedIndexChanged -= comboBoxSerialPorts_SelectedIndexChanged;
            // Fill the listbox with existing port names in the system
            //
            comboBoxSerialPorts.Items.Clear();
            foreach (string sSerialPort in SerialPort.GetPortNames())
            {
                comboBoxSerialPorts.Items.Add(sSerialPort);
            }
            // Select the first element in the controls
            //
            if (comboBoxSerialPorts.Items.Count > 0)
            {
                comboBoxSerialPorts.SelectedIndex = 0;
            }
            comboBoxSerialPorts.SelectedIndexChanged += comboBoxSerialPorts_SelectedIndexChanged;
        }

        void LoadUserData()
        {
            CommunicationMode mode;
            // The mode is stored as the enum's name; a missing or unknown name leaves the current
            // CommunicationMode unchanged.
            if (Enum.TryParse<CommunicationMode>(HitXCommon.Properties.Settings.Default.CommunicationMode, out mode))
            {
                this.CommunicationMode = mode;
            }
            // Any exception while restoring values is swallowed, so the form still loads with
            // whatever was assigned before it.
            try
            {
                // Handlers are detached so that assigning PortName and Baud doesn't run the change
                // handlers while saved values are restored.
                comboBoxSerialPorts.SelectedIndexChanged -= comboBoxSerialPorts_SelectedIndexChanged;
                comboBoxBaudRate.SelectedIndexChanged -= comboBoxBaudRate_SelectedIndexChanged;
                this.PortName = HitXCommon.Properties.Settings.Default.PortName;
                this.Baud = HitXCommon.Properties.Settings.Default.Baud;
                // Parity, SlaveId, SlaveDelay, DataBits and StopBits have setters that discard the
                // value, so these assignments don't change what their getters return.
                this.Parity = HitXCommon.Properties.Settings.Default.Parity;
                this.StartAddress = HitXCommon.Properties.Settings.Default.StartAddress;
                this.DataLength = HitXCommon.Properties.Settings.Default.DataLength;
                this.SlaveId = HitXCommon.Properties.Settings.Default.SlaveId;
                this.SlaveDelay = HitXCommon.Properties.Settings.Default.SlaveDelay;
                this.DataBits = HitXCommon.Properties.Settings.Default.DataBits;
                this.StopBits = HitXCommon.Properties.Settings.Default.StopBits;
                comboBoxSerialPorts.SelectedIndexChanged += comboBoxSerialPorts_SelectedIndexChanged;
                comboBoxBaudRate.SelectedIndexChanged += comboBoxBaudRate_SelectedIndexChanged;
                string sSlaveIdValues = HitXCommon.Properties.Settings.Default.SlaveIDValues;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the current values into the application settings and writes them with Save;
        /// CommunicationMode is stored as its name so LoadUserData can parse it back.
        /// </summary>
        void SaveUserData()
        {
            HitXCommon.Properties.Settings.Default.CommunicationMode = this.CommunicationMode.ToString();
            HitXCommon.Properties.Settings.Default.PortName = this.PortName;
            HitXCommon.Properties.Settings.Default.Baud = this.Baud;
            HitXCommon.Properties.Settings.Default.Parity = this.Parity;
            HitXCommon.Properties.Settings.Default.StartAddress = this.StartAddress;
            HitXCommon.Properties.Settings.Default.DataLength = this.DataLength;
            HitXCommon.Properties.Settings.Default.SlaveId = this.SlaveId;
            HitXCommon.Properties.Settings.Default.SlaveDelay = this.SlaveDelay;
            HitXCommon.Properties.Settings.Default.DataBits = this.DataBits;
            HitXCommon.Properties.Settings.Default.StopBits = this.StopBits;
            HitXCommon.Properties.Settings.Default.Save();
        }
        #endregion


        /// <summary>
        /// Passes the value through _dataLength unchanged in both directions.
        /// </summary>
        protected ushort DataLength
        {
            get
            {
                return this._dataLength;
            }
            set
            {
                this._dataLength = value;
            }
        }

        public bool ShowDataLength { get; set; }

        /// <summary>
        /// Always reads as 1 and the setter ignores its value; btnConnect uses it as the Modbus
        /// address of every ModbusClient it builds.
        /// </summary>
        protected byte SlaveId
        {
            get
            {
                return byte.Parse("1");
            }
            set
            {
            }
        }

        /// <summary>
        /// Always reads as 10 and the setter ignores its value, so a saved delay has no effect on
        /// what this returns.
        /// </summary>
        protected int SlaveDelay
        {
            get
            {
                return int.Parse("10");
            }
            set
            {
            }
        }

        /// <summary>
        /// Backed directly by the port combo's text, so it reflects whatever the combo shows at the
        /// moment it is read.
        /// </summary>
        protected string PortName
        {
            get
            {
                return comboBoxSerialPorts.Text;
            }
            set
            {
                comboBoxSerialPorts.Text = value;
            }
        }

        /// <summary>
        /// Parses the baud combo's text as an integer, so empty or non-numeric text throws
        /// FormatException; the setter selects the list item whose text matches the number, e.g.
        /// 9600 selects "9600".
        /// </summary>
        protected int Baud
        {
            get
            {
                return Int32.Parse(comboBoxBaudRate.Text);
            }
            set
            {
                comboBoxBaudRate.SelectedItem = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Fixed at no parity; together with DataBits and StopBits this gives every port opened
        /// here an 8-N-1 frame regardless of saved settings.
        /// </summary>
        protected Parity Parity
        {
            get
            {
                Parity p = Parity.None;
                return p;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always 8; the setter ignores its value.
        /// </summary>
        protected int DataBits
        {
            get
            {
                int d = 0;
                d = 8;
                return d;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always one stop bit; the setter ignores its value.
        /// </summary>
        protected StopBits StopBits
        {
            get
            {
                StopBits sb = StopBits.None;
                sb = StopBits.One;
                return sb;
            }
            set
            {
            }
        }

        /// <summary>
        /// Backing store for the mode; btnConnect opens a port in its first pass only when this is
        /// RTU.
        /// </summary>
        protected CommunicationMode CommunicationMode
        {
            get
            {
                return this._communicationMode;
            }
            set
            {
                this._communicationMode = value;
            }
        }

        /// <summary>
        /// Formats each received byte as two lowercase hex digits plus a space, e.g. {0x01, 0x03}
        /// becomes "01 03 ", and logs it with an RX prefix; nothing is formatted while logging is
        /// paused.
        /// </summary>
        protected void DriverIncommingData(byte[] data)
        {
            if (this._logPaused)
            {
                return;
            }

            StringBuilder text = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                text.AppendFormat("{0:x2} ", b);
            }
            this.AppendLog(String.Format("RX: {0}", text));

        }

        /// <summary>
        /// Builds the same hex text for sent bytes and keeps it in hexRequest, but only while
        /// logging isn't paused, so hexRequest isn't refreshed during timed polls.
        /// </summary>
        protected void DriverOutgoingData(byte[] data)
        {
            if (this._logPaused)
            {
                return;
            }

            StringBuilder text = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                text.AppendFormat("{0:x2} ", b);
            }
            this.hexRequest = text.ToString();
            // Requests whose hex text contains "03 ee" are kept out of the log, though hexRequest
            // still holds them.
            if (!hexRequest.Contains("03 ee"))
                this.AppendLog(String.Format("TX: {0}", text));

        }

        /// <summary>
        /// Adds a timestamped line to the communication log on the UI thread. Calls from other
        /// threads are queued with BeginInvoke and return at once, so the line appears later and
        /// the pause flag is checked again when it runs.
        /// </summary>
        protected void AppendLog(string log)
        {
            if (this._logPaused)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                // It's on a different thread, so use Invoke
                //
                this.BeginInvoke(new AppendLogDelegate(AppendLog), new object[] { log });
            }
            else
            {
                DateTime t = DateTime.Now;
                var t1 = ">" + t.ToLongTimeString() + ": " + log;
                this.listBoxCommLog.Items.Add(t1);
                // ensure the last row is on view

                this.listBoxCommLog.SelectedIndex = this.listBoxCommLog.Items.Count - 1;
                this.listBoxCommLog.SelectedIndex = -1;

                // commLogCounter counts lines added since the last flush. When it reaches
                // commLogMax, every line in the list is appended to a dated text file, the list is
                // emptied and counting restarts, so the list holds at most commLogMax lines.
                commLogCounter++;
                if (commLogCounter == commLogMax)
                {
                    string path = this.savePath + @"\tmp";
                    // The name carries only the day, so several flushes on one day add to the same
                    // file; AppendAllLines creates the file when missing but the tmp folder under
                    // savePath must already exist.
                    string filePath = path + @"\CommLogOverflow_" + DateTime.Now.ToString("dd-MMM-yyyy") + ".txt";
                    var lines = new string[this.listBoxCommLog.Items.Count];
                    for (int i = 0; i < this.listBoxCommLog.Items.Count; i++)
                    {
                        var item = this.listBoxCommLog.Items[i];
                        lines[i] = item.ToString();
                    }
                    File.AppendAllLines(filePath, lines, Encoding.UTF8);
                    listBoxCommLog.Items.Clear();
                    commLogCounter = 0;
                }
            }
        }

        /// <summary>
        /// True when the device is flagged present and the port is connected. "Y" shows the usual
        /// message when it is not, "N" stays silent.
        /// </summary>
        bool DeviceConnected(string showMessage)
        {
            if (this.devicePresent == "Y" && this.isConnected)
                return true;
            if (showMessage == "Y")
                MessageBox.Show("Device is not present or disconnected.");
            return false;
        }

        /// <summary>
        /// Releases the socket and the serial port if present, dropping RTS and DTR before closing.
        /// It then clears the client, the driver and isConnected, so the read paths see the device
        /// as disconnected. A second call finds the fields null and only resets them again.
        /// </summary>
        void DoDisconnect()
        {
            // Shutdown
            //
           
            if (this._socket != null)
            {
                this._socket.Close();
                this._socket.Dispose();
                this._socket = null;
            }
            if (this._uart != null)
            {
                this._uart.RtsEnable = false;
                this._uart.DtrEnable = false;
                this._uart.Close();
                this._uart.Dispose();
                this._uart = null;
            }
            this._portClient = null;
            this._driver = null;
            this.isConnected = false;

        }


        /// <summary>
        /// Opens the link in two stages: the first tries the saved port, but only when it is among
        /// the ports the system reports and the mode is RTU; the second is the scan below. Both
        /// probe register 1006 through VerifyConnection and treat any reply text containing "Error"
        /// as no device. Any exception not caught inside, including one from opening the saved
        /// port, is logged and shown, and then the application exits.
        /// </summary>
        void btnConnect()
        {
            try
            {
                var cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // ... configure port settings
                string readVal = string.Empty; int val = 0;
                // Starts as disconnected so that the scan below runs unless a probe succeeds.
                this.isConnected = false;

                foreach (string name in System.IO.Ports.SerialPort.GetPortNames())
                {
                    if (name == this.PortName)
                    {
                        var mode = this.CommunicationMode;
                        switch (mode)

                        {
                            #region RTU
                            case CommunicationMode.RTU:
                                {
                                    // The frame settings come from the fixed Parity, DataBits and
                                    // StopBits properties, so only the port name and baud rate
                                    // vary between attempts.
                                    this._uart = new SerialPort(this.PortName, this.Baud, this.Parity, this.DataBits, this.StopBits);
                                    this._uart.RtsEnable = true;
                                    this._uart.DtrEnable = true;
                                    this._uart.Handshake = Handshake.None;
                                    this._uart.Open();
                                    // The client wraps the open port, and the RTU driver built
                                    // next addresses the device by SlaveId; both are kept in
                                    // fields for every later read and write.
                                    this._portClient = this._uart.GetClient();
                                    this._driver = new ModbusClient(new ModbusRtuCodec())
                                    {
                                        Address = this.SlaveId,
                                    };

                                    // Hooking the traffic events before the probe puts the probe's
                                    // own frames into the RX and TX log lines.
                                    this._driver.OutgoingData += this.DriverOutgoingData;
                                    this._driver.IncommingData += this.DriverIncommingData;
                                    // VerifyConnection returns "Error: Disconnected" without
                                    // sending anything unless devicePresent is "Y", so without
                                    // that flag this first pass never connects.
                                    readVal = VerifyConnection(1006, 1); // Slave Id
                                    if (readVal.Contains("Error"))
                                    {
                                        this.isConnected = false;
                                    }
                                    else
                                    {
                                        this.isConnected = true;
                                        this.Text = "Device Configuration - Connected";
                                        cmdDeviceConfig.Enabled = true;
                                        AppendLog(string.Format("Connected using RTU to {0}", this.PortName));
                                    }
                                    break;
                                }
                            #endregion
                        }
                    }
                }
                
                // A brute-force scan runs when the device is flagged present; it stops at once when
                // the saved port and baud answered. Ports form the outer loop and baud rates the
                // inner one, and the scan stops at the first pair that answers.
                if (this.devicePresent == "Y")
                {
                    // Both handlers are detached because the scan moves both combo selections;
                    // they are reattached after the loops.
                    comboBoxSerialPorts.SelectedIndexChanged -= comboBoxSerialPorts_SelectedIndexChanged;
                    comboBoxBaudRate.SelectedIndexChanged -= comboBoxBaudRate_SelectedIndexChanged;

                    // Brute force click through each combobox option to find Com Port and Baud Rate settings
                    for (int i = 0; i < comboBoxSerialPorts.Items.Count; i++)
                    {
                        if (isConnected)
                            break;

                        // Moving the combo selection leaves the combos showing either the pair
                        // that answered or the last pair tried.
                        comboBoxSerialPorts.SelectedIndex = i;
                        this.PortName = comboBoxSerialPorts.SelectedItem.ToString();
                        
                        for (int j = 0; j < comboBoxBaudRate.Items.Count; j++)
                        {
                            if (isConnected)
                                break;

                            comboBoxBaudRate.SelectedIndex = j;
                            this.Baud = Convert.ToInt32(comboBoxBaudRate.SelectedItem.ToString());
                            // A port left open by the previous attempt or by the first pass is
                            // closed before a new SerialPort is created for the next pair.
                            if (this._uart != null)
                            {
                                if (this._uart.IsOpen)
                                {
                                    this._uart.Close();
                                }


                            }
 
                            this._uart = new SerialPort(this.PortName, this.Baud, this.Parity, this.DataBits, this.StopBits);
                            this._uart.RtsEnable = true;
                            this._uart.DtrEnable = true;
                            this._uart.Handshake = Handshake.None;
                            try
                            {
                                this._uart.Open();
                            }
                            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                            {
                                // A port that can't be opened, such as one held by another program,
                                // is skipped and the scan goes on with the next port.
                                AppendLog(ex.Message);
                                break;
                            }
                            // Each attempt builds a fresh client and driver and hooks the log
                            // handlers on that new driver.
                            this._portClient = this._uart.GetClient();
                            this._driver = new ModbusClient(new ModbusRtuCodec())
                            {
                                Address = this.SlaveId,
                            };

                            this._driver.OutgoingData += this.DriverOutgoingData;
                            this._driver.IncommingData += this.DriverIncommingData;
                                // Slave Id
                            readVal = VerifyConnection(1006, 1);
                            // A successful probe ends both loops at their next check, leaving
                            // _uart, _portClient and _driver bound to the answering port.
                            if (readVal.Contains("Error"))
                            {
                                this.isConnected = false;
                            }
                            else
                            {
                                this.isConnected = true;
                                this.Text = "Device Configuration - Connected";
                                cmdDeviceConfig.Enabled = true;
                            }
                        }
                    }
                    comboBoxSerialPorts.SelectedIndexChanged += comboBoxSerialPorts_SelectedIndexChanged;
                    comboBoxBaudRate.SelectedIndexChanged += comboBoxBaudRate_SelectedIndexChanged;
                    // With no answering pair, an external configuration program is started from
                    // one of two fixed install paths and the application exits; when neither path
                    // exists, a message box reports it instead. Either way the cursor is reset and
                    // the method returns without starting the timer.
                    if (this.isConnected == false)
                    {
                        var mssg = "Connection to port " + this.PortName + " with Baud Rate " + this.Baud + " failed! Would you like to change communication protocol?";
                        if (File.Exists(@"C:\Program Files\Dev_Config\Dev_Config.exe"))
                        {
                            Process.Start(@"C:\Program Files\Dev_Config\Dev_Config.exe", "frmSettings");
                            Application.Exit();
                        }
                        else if (File.Exists(@"C:\Program Files (x86)\Dev_Config\Dev_Config.exe"))
                        {
                            Process.Start(@"C:\Program Files (x86)\Dev_Config\Dev_Config.exe", "frmSettings");
                            Application.Exit();
                        }
                        else
                        {
                            MessageBox.Show("DevConfig_Mbus is disconnected and Dev_Config is not installed.");

                        }
                        devExists = false;
         
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    else
                    {
                        // Reached whether the first pass or the scan connected, since the scan
                        // loops end at once when already connected. readVal holds the hex text of
                        // register 1006, which is parsed with its spaces removed and shown in
                        // decimal, e.g. 000C shows as 12.
                        this.devExists = true;
                        readVal = readVal.Replace(" ", "");
                        val = Int32.Parse(readVal, System.Globalization.NumberStyles.HexNumber);
                        
                        txtIDNumber.Text = val.ToString();
                        cmdDeviceConfig.Enabled = true;

                        txtIDNumber.ForeColor = Color.Black;
                        Cursor.Current = Cursors.Default;
                        this.Text = "Device Configuration - Connected";
                        // The status timer is started only on this successful path.
                        sTimer.Enabled = true;
                        sTimer.Start();
                        cmdDeviceConfig.Enabled = true;
                    }
                }

            }
            catch (Exception ex)
            {
                AppendLog(ex.Message);
                MessageBox.Show(ex.Message + " from frmSettings btnConnect() method.");
                Application.Exit();
            }
        }

        /// <summary>
        /// Reads flow values only after btnConnect has set both devExists and isConnected.
        /// </summary>
        private void btnUpdateReadings_Click(object sender, EventArgs e)
        {
            if (this.devExists && this.isConnected)
                FlowReading();
            else
                MessageBox.Show("Device not present or not connected.");
  
               
        }

        /// <summary>
        /// Refreshes the flow display. The setup registers are read only while no flow unit is
        /// shown, so after a successful first pass later calls read just the total and the rate. A
        /// read that returns an error string fails in Substring or Parse, and an index outside a
        /// combo's range throws. In either case the exception is logged and the remaining steps are
        /// skipped.
        /// </summary>
        private void FlowReading()
        {
            string readVal2 = string.Empty; int val2 = 0;
            try
            {

                if (cmbFLowUnits.Text == "")
                {
                    // Each register is four hex digits once spaces are removed: the first sets the
                    // flow unit index and the second the total decimals index, e.g. 00030002
                    // selects index 3 and index 2.
                    readVal2 = LanrovanRead(2000, 2); // Initial Scaling Factor and Decimals
                    readVal2 = readVal2.Replace(" ", "");
                    Int16.Parse(readVal2.Substring(0, 4), System.Globalization.NumberStyles.HexNumber).ToString();
                    // First word = InitlScalingFactorVol
                    var redval16 = Int16.Parse(readVal2.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                    // Second Word = InitDecSeparatorVol
                    var redval16b = Int16.Parse(readVal2.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                    // set the indexes on the Flow and Total settings tab
                    cmbFLowUnits.SelectedIndex = redval16;
                    cmbTotalDec.SelectedIndex = redval16b;
                    cmbFLowUnits.ForeColor = Color.Black;
                    cmbTotalDec.ForeColor = Color.Black;

                    // Three registers give four-digit groups at offsets 0, 4 and 8; the first sets
                    // the rate time index.
                    readVal2 = LanrovanRead(2003, 3); // Rate Time, Pipe Diameter and Day Flushing Time
                    readVal2 = readVal2.Replace(" ", "");
                    var redval16c = Int16.Parse(readVal2.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                    var redval16d = Int16.Parse(readVal2.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                    var redval16e = Int16.Parse(readVal2.Substring(8, 4), System.Globalization.NumberStyles.HexNumber);
                    // set the indexes on the Flow and Total settings tab
                    cmbRateTime.SelectedIndex = redval16c;

                }
                // Get Set Total Flow (7011)
                string regValue = ReadOneRegister(7011,1);
                // The total is read once and shown in three text boxes.
                txtSetTotFlow.Text = regValue;
                txtReadTotal.Text = regValue;
                tbFlowTotalPM.Text = regValue;
                txtSetTotFlow.ForeColor = Color.Black;
                // Get instantaneous flow rate
                readVal2 = LanrovanRead(7006, 1); 
                readVal2 = readVal2.Replace(" ", "");
                val2 = Int32.Parse(readVal2, System.Globalization.NumberStyles.HexNumber);
                byte[] floats = BitConverter.GetBytes(val2);
                float d = BitConverter.ToSingle(floats, 0);
                tbFlowRatePM.Text = String.Format("{0:0.000######}", d);
                tbFlowRatePM.ForeColor = Color.Black;
            }
            catch (Exception ex)
            {
                AppendLog(ex.Message);
            }



        }
        /// <summary>
        /// Probe read used while connecting. Unlike LanrovanRead it doesn't require isConnected,
        /// and it treats a reply identical byte for byte to the request as no device, since that is
        /// an echo of the request. It returns the data bytes as hex text, or a string starting with
        /// "Error".
        /// </summary>
        public string VerifyConnection(ushort StartingRegAddress, int RegisterCount)
        {
            try
            {

                if (this.devicePresent == "Y")
                {
                    // The transaction id advances on every command built, whether or not the
                    // exchange succeeds.
                    var cmd = new ModbusCommand((byte)FunctionCodes.ReadHoldingRegisters)
                    {
                        Offset = StartingRegAddress,
                        Count = RegisterCount,
                        TransId = _transactionId++,
                    };
                    var response = this._driver.ExecuteGeneric(this._portClient, cmd);
                    if (response.Status == CommResponseStatus.Successful)
                    {
                        // get comand Response Data buffer
                        var data1 = response.Data.IncomingData.ToByteArray();
                        var data2 = response.Data.OutgoingData.ToByteArray();
                        bool macthData = true;
                        // Arrays of different length can't be an echo; with equal lengths, one
                        // differing byte is enough to accept the reply.
                        if (data1.Length == data2.Length)
                        {
                            for (int i = 0; i < data2.Length; i++)
                            {
                                if (data1[i] != data2[i])
                                {
                                    macthData = false;
                                }
                            }
                        }
                        else
                        { macthData = false; }
                        if (macthData)
                        {
                            return "Error: Disconnected";
                        }
                        else
                        {
                            // Save response in Received List/Dictionary
                            //
                            int length = data1[2];
                            // Byte 2 of an RTU reply is the data byte count, two per register, so
                            // a one-register read copies two bytes, e.g. 01 03 02 00 0C gives 00
                            // 0C.
                            byte[] byteArray = new byte[length];
                            for (int i = 0; i < length; i++)
                            {
                                byteArray[i] = data1[i + 3]; // add 3 as it starts with ID, FC, data length
                            }
                            string tmp = ByteArrayToHexString(byteArray);
                            this.AppendLog(String.Format($"Read succeeded: Function code:{(byte)FunctionCodes.ReadHoldingRegisters}."));
                           
                            return tmp;

                        }
                    }
                    else
                    {
                        // Failures on register 1006, the probe used while scanning, are not logged
                        // as busy.
                        if (StartingRegAddress != 1006)
                        {
                            AppendLog(string.Format("Device busy executing Read from Reg#: {0}", StartingRegAddress));
                        }

                        return "Error";
                    }
                }
                    // Reached when devicePresent isn't "Y"; no request is sent.
                    return "Error: Disconnected";
            }
            catch (Exception exc)
            {
                
                // An exception on the probe register is logged as a plain disconnect, but the
                // returned text still carries the exception message after "Error: ".
                if (StartingRegAddress != 1006)
                {
                    AppendLog(exc.Message);
                }
                else
                {
                    AppendLog("Device disconnected");
                }
                return "Error: " + exc.Message;
            }
        }

        /// <summary>
        /// General holding register read for use after connecting. It requires devicePresent "Y"
        /// and isConnected and returns the data bytes as hex text. Failures come back as strings
        /// starting with "Error" rather than as exceptions, so callers that parse the result fail
        /// at parsing instead.
        /// </summary>
        public string LanrovanRead(ushort StartingRegAddress, int RegisterCount)
        {
            try
            {
                if (this.devicePresent == "Y" && this.isConnected == true)
                {
                    var cmd = new ModbusCommand((byte)FunctionCodes.ReadHoldingRegisters)
                    {
                        Offset = StartingRegAddress,
                        Count = RegisterCount,
                        TransId = _transactionId++,
                    };
                    var response = this._driver.ExecuteGeneric(this._portClient, cmd);
                    if (response.Status == CommResponseStatus.Successful)
                    {
                        // get comand Response Data buffer
                        var data1 = response.Data.IncomingData.ToByteArray();
                        // Response packet
                        int length = data1[2];
                        byte[] byteArray = new byte[length];
                        for (int i = 0; i < length; i++)
                        {
                            byteArray[i] = data1[i + 3]; // add 3 as it starts with ID, FC, data length
                        }
                        string tmp = ByteArrayToHexString(byteArray);

                        this.AppendLog(String.Format($"Read succeeded: Function code:{(byte)FunctionCodes.ReadHoldingRegisters}."));
                       
                        return tmp;

                    }
                    else
                    {
                        if (StartingRegAddress != 1006)
                        {
                            AppendLog(string.Format("Device busy executing Read from Reg#: {0}", StartingRegAddress));
                        }

                        return "Error";
                    }
                }
                    return "Error: Disconnected";
            }
            catch (Exception exc)
            {
                
                if (StartingRegAddress != 1006)
                {
                    AppendLog(exc.Message);
                }
                else 
                {
                    AppendLog("Device disconnected");
                }
                return "Error: " + exc.Message ;
            }
        }
        /// <summary>
        /// Send a write to the Lanrovan Z table memory at the given start address
        /// with the payload of outData starting at payload array index 0.
        /// </summary>
        /// <param name="StartingRegAddress"></param>
        /// <param name="RegisterCount"></param>
        /// <param name="outData"></param>
        /// <param name="regVal"></param>
        private void LanrovanWrite(ushort StartingRegAddress, int RegisterCount, byte[] outData, string regVal)
        {
            // No connection check is made here; any exception, including one from a cleared
            // driver, is caught below and sets the failure flag.
            try
            {
                var cmd = new ModbusCommand((byte)FunctionCodes.WriteMultipleRegisters)
                {
                    Offset = StartingRegAddress,
                    Count = RegisterCount,
                    TransId = _transactionId++,
                };
                // Each payload byte becomes one register value, so each register carries 0 to 255,
                // e.g. outData {0x01, 0x2C} sends registers 1 and 44; RegisterCount is passed
                // separately and isn't derived from the payload.
                cmd.Data = new ushort[outData.Length];
                for (int i = 0; i < outData.Length; i++)
                {
                    int y = i;
                    if (y > outData.Length)
                    {
                        break;
                    }
                    cmd.Data[i] = outData[y];
                }

                // The flag is reset before each send, so it reports only the most recent write; a
                // caller must check it after each write it cares about.
                this.ZTableDownloadFailure = "N";
                var response = this._driver.ExecuteGeneric(this._portClient, cmd);
                if (response.Status != CommResponseStatus.Successful)
                {
                    this.ZTableDownloadFailure = "Y";
                }
                // regVal appears only in the log text and is not sent.
                this.AppendLog(response.Status == CommResponseStatus.Successful
                    ? String.Format("Write succeeded: Reg#: {0} Value: {1}", StartingRegAddress, regVal)
                    : String.Format("Failed to execute Write: Reg#: {0} Value: {1}", StartingRegAddress, regVal));

            }
            catch (Exception exca)
            {
                this.ZTableDownloadFailure = "Y";
                AppendLog(exca.Message);


            }
        }

        /// <summary>
        /// Reads registerCount holding registers and returns them as unsigned values, e.g. two
        /// registers with data bytes 00 0A 01 F4 return {10, 500}. RegisterAddress must be a key in
        /// regDef, and its name a key in regTypes, or the lookup throws and a zero-filled array
        /// comes back. A failed status, a short reply or any other exception also yields zeros, so
        /// a caller can't tell a zero reading from a failure by value alone.
        /// </summary>
        private ushort[] ReadU16(ushort RegisterAddress, int registerCount)
        {
            try
            {
                string key = this.regDef[RegisterAddress];
                ushort[] values = new ushort[registerCount];
                var regtype = this.regTypes[key];
                var cmd = new ModbusCommand((byte)FunctionCodes.ReadHoldingRegisters)
                {
                    Offset = RegisterAddress,
                    Count = registerCount,
                    TransId = _transactionId++,
                };
                var response = this._driver.ExecuteGeneric(this._portClient, cmd);
                if (response.Status == CommResponseStatus.Successful)
                {
                    // get comand Response Data buffer
                    var data1 = response.Data.IncomingData.ToByteArray();
                    // Response packet
                    int length = data1[2];
                    byte[] byteArray = new byte[length];
                    for (int i = 0; i < length; i++)
                    {
                        byteArray[i] = data1[i + 3]; // add 3 as it starts with ID, FC, data length
                    }
                    string regvalhexstring = ByteArrayToHexString(byteArray);
                    regvalhexstring = regvalhexstring.Replace(" ", "");
                    // k steps four hex digits per register through the space-free text, while
                    // index fills the result in order.
                    int k = 0; int index = 0;
                    while (index < registerCount)
                    {
                        values[index] = UInt16.Parse(regvalhexstring.Substring(k, 4), System.Globalization.NumberStyles.HexNumber);
                        index++;
                        k = k + 4;
                    }

               

                    this.AppendLog(String.Format($"Read succeeded: Function code:{(byte)FunctionCodes.ReadHoldingRegisters}."));
                    return values;


                }
                AppendLog(string.Format("Flow Readings Update failed."));

                return values;



            }
            catch (Exception exc)
            {
                AppendLog(exc.Message);
                return new ushort[registerCount];
            }
        }

        /// <summary>
        /// Polls flow readings with logging paused, so periodic reads add no lines to the
        /// communication log; FlowReading catches its own exceptions, so the flag is cleared again
        /// after every poll.
        /// </summary>
        private void atimer_Tick(object sender, EventArgs e)
        {
            if (this.devExists && this.isConnected)
            {
                _logPaused = true;
                FlowReading();
                _logPaused = false;
            }
            else
            {
                // The timer is stopped before the message box so that further ticks don't open
                // more boxes while it is shown.
                aTimer.Enabled = false;
                MessageBox.Show("Device not present or not connected.");
            }

        }


    }


}
