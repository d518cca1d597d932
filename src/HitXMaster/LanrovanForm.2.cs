using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace HitXMaster
{
    using System.IO;
    using System.Drawing;
    using HitXCommon;
    using HitXLib;
    using HitXLib.Data;
    using HitXLib.Devices;
    using HitXLib.Protocols;
    using System.Diagnostics;
    using System.Threading;
    using System.Data;
    using System.Globalization;
    using System.Configuration;

    public partial class LanrovanForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads registerCount holding registers from RegisterAddress and returns them as unsigned
        /// 16-bit values. The result is always an array of registerCount elements. On a bad status
        /// or any exception it is left all zeros, so callers cannot tell a failed read from
        /// registers that really hold zero.
        /// </summary>
        private ushort[] ReadU16(ushort RegisterAddress, int registerCount)
        {
            try
            {
                // regDef must have an entry for RegisterAddress. A missing key throws, and the
                // catch below turns that into a zero-filled result.
                string TypeString = regDef[RegisterAddress];
                ushort[] output = new ushort[registerCount];

                // Get the Register Type. 
                var regType = regTypes[TypeString];

                // The transaction id goes up by one on every call, including calls that later
                // fail.
                ModbusCommand mcom = new ModbusCommand(ModbusCommand.FuncReadHoldingRegisters)
                {
                    Offset = RegisterAddress,
                    Count = registerCount,
                    TransId = _transactionId++
                };

                // Execute the special command. 
                CommResponse rsp = _driver.ExecuteGeneric(_portClient, mcom);
                if (rsp.Status == CommProgress.GOOD)
                {
                    // Break up string into bit groups to get U16
                    byte[] tempBuffer = rsp.Data.IncomingData._buffer;
                    // The response frame carries the byte count at offset 2, and the register data
                    // starts at offset 3, after the address and function code bytes.
                    int index = tempBuffer[2];
                    byte[] tempData = new byte[index];
                    for (int x = 0; x < index; x++)
                    {
                        tempData[x] = tempBuffer[x + 3];
                    }
                    
                    // The data is turned into spaced hex text and then stripped to four hex
                    // characters per register, high byte first. For example, bytes 07 E8 become
                    // "07E8", which parses to 2024.
                    string tempDataString = ByteArrayToHexString(tempData);
                    tempDataString = tempDataString.Replace(" ", "");
                    int i = 0, j = 0;
                    // This assumes the device returned at least registerCount * 2 data bytes.
                    // Fewer bytes make Substring throw, and the catch below returns zeros.
                    while (j < registerCount)
                    {
                        output[j] = ushort.Parse(tempDataString.Substring(i, 4), System.Globalization.NumberStyles.HexNumber);
                        j++;
                        i = i + 4;
                    }

                    AppendLog(String.Format("Read succeeded: Function code:{0}.", ModbusCommand.FuncReadHoldingRegisters));
                    return output;
                }
                else
                {
                    // The status is not GOOD here, so output is still the all-zero array created
                    // above.
                    AppendLog(String.Format("Flow Readings Update failed."));
                    return output;
                }


            }
            catch (Exception ex)
            {
                AppendLog(ex.Message);
                ushort[] tempUS = new ushort[registerCount];
                return tempUS;
            }
        }
        /// <summary>
        /// Disabling the timer as well as stopping it means atimer_Tick gets no further calls. The
        /// button states are swapped so only one of Start and Stop can be pressed at a time.
        /// </summary>
        private void btnStopAutoUpdate_Click(object sender, EventArgs e)
         {             //stop the autoupdate (timer)
            aTimer.Stop();
            aTimer.Enabled = false;
            btnStartAutoUpdate.Enabled = true;
            btnStopAutoUpdate.Enabled = false;
        }
        private void btnStartAutoUpdate_Click(object sender, EventArgs e)
        {       // start autoupdate (timer)

            // Before conversion, the text must be an optionally signed number.
            System.Configuration.RegexStringValidator val = new System.Configuration.RegexStringValidator(@"^[-+]?[0-9]*\.?[0-9]+$");
            try
            {
                // If the text does not match the pattern, Validate throws an ArgumentException,
                // which is caught below so the timer is left as it was.
                val.Validate(txtResfreshRatePM.Text);

                // The text box holds seconds and the timer takes milliseconds. For example, "5"
                // gives an interval of 5000.
                ix = (Convert.ToInt32(txtResfreshRatePM.Text) * 1000);
                aTimer.Interval = ix;
                aTimer.Enabled = true;
                aTimer.Start();
                // The Start button is only disabled after the timer is running, so a rejected
                // entry leaves it usable.
                btnStartAutoUpdate.Enabled=false;
                btnStopAutoUpdate.Enabled=true ;
            }
            catch (ArgumentException er)
            {
                MessageBox.Show("Refresh Rate is not numeric: " + er, "HIT-4", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }

         }
        /// <summary>
        /// Runs on every auto-update tick. Flow readings are only taken while both connected and
        /// the device exists.
        /// </summary>
        private void atimer_Tick(object sender, EventArgs e)
        {
            // Timer will call this function according to the period specified.
            if ((isConnected) && (devExists))
            {
                // We don't want to spam log with continuous flowreadings so turn logging off 
                _logPaused = true;
                    // Logging is paused only for the length of this call, so the log is not
                    // flooded with one entry per tick.
                    FlowReading();
                _logPaused = false;
            }
            else
            {
                   // The timer is disabled before the message box is shown, so further ticks do
                   // not stack up more boxes while it is open.
                   aTimer.Enabled = false;
                   MessageBox.Show("Device not present or not connected.");
            }
        }
        /// <summary>
        /// Status bar clock tick. The device is only polled for its clock while the Configuration
        /// and Home tabs are both visible and a device is connected, which keeps bus traffic down
        /// the rest of the time.
        /// </summary>
        private void stimer_Tick(object sender, EventArgs e)
        {
            // Timer will call this function according to the period specified.
            //------------DATE/TIME ------------------------
            toolStripStatuslblDate.Text = DateTime.Now.ToString("MM/dd/yyyy HH:mm");

            if ((tabControl2.SelectedTab == tabControl2.TabPages["tabConfiguration"]) && (tabControl3.SelectedTab == tabControl3.TabPages["tabHome"]) && (this.DeviceConnected("N")))
            {
                // Get the Year, month, Day Hour,Min,Sec from the Lanrovan. 1200-1205
                ushort[] tempUS = new ushort[6];
                // Registers 1200-1205 hold year, month, day, hour, minute and second. The year is
                // an offset from 2000, so 24 means 2024.
                tempUS = ReadU16(1200, 6);
                // DateTime needs a month of 1-12 and a day that exists in that month. Any other
                // values from the device throw ArgumentOutOfRangeException.
                DateTime dtDate = new DateTime(tempUS[0] + 2000, tempUS[1], tempUS[2], tempUS[3], tempUS[4], tempUS[5]);
                lblDate.Text = (dtDate.ToString("D", CultureInfo.CreateSpecificCulture("en-US")));
                // This uses the "HH: mm" format, so 14:05 is shown as "14: 05".
                lblTime.Text = dtDate.ToString(@"HH: mm");

                lblDate.ForeColor = System.Drawing.Color.Black;
                lblTime.ForeColor = System.Drawing.Color.Black;
            }

        }
        /// <summary>
        /// Reads settings from the device into the form. Scope picks the group: "System", "Flow",
        /// "Outputs", "Process" or "All". Refresh "N" shows a confirmation box when done.
        /// </summary>
        private void ReadConfiguration(string Refresh, string Scope)
        {
            string tempString = string.Empty;
            int i = 0;

            // Check for connection to Lanrovan before attempting to read it.
            tempString = LanrovanRead(1006, 1);

            // Register 1006 (the ID number) is read first as a probe. Error text in the reply
            // means nothing further is read.
            if (tempString.Contains("Error"))
            {
                // isConnected tells apart a port that is open with no device answering from no
                // connection at all.
                if (isConnected)
                {
                    MessageBox.Show("Device is not present.");
                    toolStripStatuslblConnection.Text = "No Device present.";
                    return;
                }
                else
                {
                    MessageBox.Show("Device is not connected.");
                    toolStripStatuslblConnection.Text = "Not Connected";
                    return;

                }
            }

            // Process was selected, the controller id, or all chosen to read the configuration.
            if ((Scope == "System") | (Scope == "All"))
            {
                // Read System from the device and display it on the form
                // Software Version
                txtSoftwareVer.Text = ReadOneRegister(RegisterAddress: (ushort)1002, HoldingRegCount: (ushort)1);
                // The version text is kept in SoftwareVersion for use outside this form.
                SoftwareVersion = txtSoftwareVer.Text;
                // Get the Year, month, Day Hour,Min,Sec from the Lanrovan. 1200-1205
                ushort[] tempUS = new ushort[6];
                // This reads the same clock registers as the status timer, 1200-1205, with the
                // year offset from 2000.
                tempUS = ReadU16(1200, 6);
                DateTime dtDate = new DateTime(tempUS[0] + 2000, tempUS[1], tempUS[2], tempUS[3], tempUS[4], tempUS[5]);
                lblDate.Text = (dtDate.ToString("D", CultureInfo.CreateSpecificCulture("en-US")));
                lblTime.Text = dtDate.ToString(@"HH: mm");

                lblDate.ForeColor = System.Drawing.Color.Black;
                lblTime.ForeColor = System.Drawing.Color.Black;

                // ID Number
                txtIDNumber.Text = ReadOneRegister(RegisterAddress: (ushort)1006, HoldingRegCount: (ushort)1);
                toolStripStatuslblConnection.Text = "Connected ID NUM: " + txtIDNumber.Text;
                toolStripStatuslblConnection.ForeColor = System.Drawing.Color.Black;
                txtIDNumber.ForeColor = System.Drawing.Color.Black;
                // System Configuration "1007        "
                tempUS = ReadU16(1007, 5);
                txtPassword.Text = tempUS[0].ToString();

                // Lock unit. 
                cmbLockUnit.SelectedIndex = tempUS[1];

                textBoxSlaveID.Text = tempUS[2].ToString();

                // Query the combobox - it might be empty or some erroneous value. 
                // Remove the event to prevent exceptions being thrown on having no selection.
                this.cmbSlaveID.TextChanged -= new System.EventHandler(this.cmbSlaveID_TextChanged);
                // The handlers are detached so the programmatic changes below do not trigger them.
                // They must be reattached on every path after this point.
                this.cmbSlaveID.SelectedIndexChanged -= new System.EventHandler(this.cmbSlaveID_SelectedIndexChanged);
                // A list with a single empty item is replaced by the value read from the device. A
                // single non-empty item is left alone.
                if (cmbSlaveID.Items.Count == 1)
                {
                    string t = cmbSlaveID.Items[0].ToString();
                    if (t == "")
                    {
                        cmbSlaveID.Items.Clear();
                        cmbSlaveID.Items.Add(tempUS[2].ToString());
                        textBoxSlaveID.Text = tempUS[2].ToString();
                        cmbSlaveID.SelectedIndex = 0;
                    }
                }
                else
                {
                    try
                    {
                        // FindString returns -1 when no item starts with the text, which clears
                        // the selection instead of throwing.
                        cmbSlaveID.SelectedIndex = cmbSlaveID.FindString(tempUS[2].ToString());
                    }
                    catch (Exception)
                    {
                        cmbSlaveID.SelectedIndex = 0;
                    }
                }
                this.cmbSlaveID.TextChanged += new System.EventHandler(this.cmbSlaveID_TextChanged);
                this.cmbSlaveID.SelectedIndexChanged += new System.EventHandler(this.cmbSlaveID_SelectedIndexChanged);

                txtSampleTime.Text = tempUS[4].ToString();

                txtPassword.ForeColor = System.Drawing.Color.Black;
                cmbLockUnit.ForeColor = System.Drawing.Color.Black;
                textBoxSlaveID.ForeColor = System.Drawing.Color.Black;
                txtSampleTime.ForeColor = System.Drawing.Color.Black;

                txtContrHour.Text = ReadOneRegister(RegisterAddress: (ushort)1013, HoldingRegCount: (ushort)1);
                txtContrHour.ForeColor = System.Drawing.Color.Black;

                // RESET FLOW  
                txtSetTotFlow.Text = ReadOneRegister(RegisterAddress: (ushort)7011, HoldingRegCount: (ushort)1);
                // The reset total is copied to the process page so both views show the same value.
                tbFlowTotalPM.Text = txtSetTotFlow.Text;

                txtSetTotFlow.ForeColor = System.Drawing.Color.Black;
                tbFlowTotalPM.ForeColor = System.Drawing.Color.Black;

                // FLOW RATE READINGS
                tempString = string.Empty;
                tempString = ReadOneRegister(RegisterAddress: (ushort)8020, HoldingRegCount: (ushort)1); // flow temp
                txtTemperature.Text = tempString;
                // The measured temperature and pressure are also used as the reference values on
                // the form.
                txtRefTemp.Text = tempString;
                tempString = ReadOneRegister(RegisterAddress: (ushort)8021, HoldingRegCount: (ushort)1); // flow pres
                txtPressure.Text = tempString;
                txtRefPres.Text = tempString;


                txtRefDensity.Text = ReadOneRegister(RegisterAddress: (ushort)8022, HoldingRegCount: (ushort)1);
                txtZCompressibility.Text = ReadOneRegister(RegisterAddress: (ushort)8023, HoldingRegCount: (ushort)1);

            }

            // Process was selected, the process or all were chosen to read the configuration.
            if ((Scope == "Flow") | (Scope == "All"))
            {
                txtTurbineSN.Text = ReadOneRegister(RegisterAddress: (ushort)1005, HoldingRegCount: (ushort)1);
                txtTurbineSN.ForeColor = System.Drawing.Color.Black;

                // read flow units and total decimal places.
                tempString = LanrovanRead(2000, 2);
                tempString = tempString.Replace(" ", "");
                Int16 tempInt16 = Int16.Parse(tempString.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                string DummyStr = tempInt16.ToString();
                // This is a hex parse into a signed 16-bit value, so "FFFF" gives -1. A negative
                // index makes the SelectedIndex setter throw.
                Int16 FlowUnits = Int16.Parse(tempString.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                Int16 FlowDecimal = Int16.Parse(tempString.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                cmbFLowUnits.SelectedIndex = FlowUnits;
                cmbTotalDec.SelectedIndex = FlowDecimal;
                cmbFLowUnits.ForeColor = System.Drawing.Color.Black;
                cmbTotalDec.ForeColor = System.Drawing.Color.Black;

                // read flow units strings
                lblFlowTotalUnits.Text = cmbFLowUnits.Text;
                lblGrandTotalUnits.Text = cmbFLowUnits.Text;
                lblCurrDayTotalUnits.Text = cmbFLowUnits.Text;
                lblPrevDayTotalUnits.Text = cmbFLowUnits.Text;

                lblFlowTotalUnits.ForeColor = System.Drawing.Color.Black;
                lblGrandTotalUnits.ForeColor = System.Drawing.Color.Black;
                lblCurrDayTotalUnits.ForeColor = System.Drawing.Color.Black;
                lblPrevDayTotalUnits.ForeColor = System.Drawing.Color.Black;


                // read flow rate time, 
                tempString = LanrovanRead(2003, 3);
                tempString = tempString.Replace(" ", "");
                Int16 rateTime = Int16.Parse(tempString.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                Int16 rateDecimal = Int16.Parse(tempString.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                Int16 KFMethod = Int16.Parse(tempString.Substring(8, 4), System.Globalization.NumberStyles.HexNumber);
                cmbRateTime.SelectedIndex = rateTime;
                // The rate unit is built as units per time, for example "GAL" and "MIN" give
                // "GAL/MIN". This needs both combos to be set first.
                lblFlowRateUnits.Text = cmbFLowUnits.Text + "/" + cmbRateTime.Text;
                cmbRateDecimal.SelectedIndex = rateDecimal;
                cmbKFMethod.SelectedIndex = KFMethod;
                cmbRateTime.ForeColor = System.Drawing.Color.Black;
                lblFlowRateUnits.ForeColor = System.Drawing.Color.Black;
                cmbRateDecimal.ForeColor = System.Drawing.Color.Black;
                cmbKFMethod.ForeColor = System.Drawing.Color.Black;

                // K-Factor decimal
                cmbKFactorDec.SelectedIndex = Convert.ToInt16(ReadOneRegister(RegisterAddress: (ushort)2010, HoldingRegCount: (ushort)1));
                cmbKFactorDec.ForeColor = System.Drawing.Color.Black;
                // K-Factor Average    
                txtAvgKFactor.Text = ReadOneRegister(RegisterAddress: (ushort)2006, HoldingRegCount: (ushort)1);

                // Cutoff frequency 
                tempString = LanrovanRead(2007, 2);

                //remove spaces if there are any at the middle
                tempString = tempString.Replace(" ", "");
                Int16 cutOffFreq = Int16.Parse(tempString.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                Int16 numTablePoints = Int16.Parse(tempString.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);

                
                txtCutoffFreq.Text = cutOffFreq.ToString();
                // The table point count is written to the combo text because the loops below read
                // it back from there.
                cmbTablePoints.Text = numTablePoints.ToString();

                txtCutoffFreq.ForeColor = System.Drawing.Color.Black;
                cmbTablePoints.ForeColor = System.Drawing.Color.Black;

                // Table of k-factors 
                DataTable dtktable = new DataTable("dataTable");
                DataSet myds = new DataSet("dataSet");
                dtktable.Reset();
                string frequency = string.Empty;
                string k_factor = string.Empty;
                ushort RegisterAddress = 2011;
                ushort readRegAdd = 0;
                byte[] bytes = new byte[4];

                // create columns

                dtktable.Columns.Add(new DataColumn("Nbr"));
                dtktable.Columns.Add(new DataColumn("Frequency"));
                dtktable.Columns.Add(new DataColumn("KFactor"));
                dtktable.AcceptChanges();

                if ((devicePresent == "Y") & (isConnected))
                {
                    // Loop to read the number of frequency/k_factors selected by the user
                    // Each read is a pair of unit16s.
                    for (ushort point = 0; point <= numTablePoints - 1; point++)
                    {
                        // Frequency
                        readRegAdd = (ushort)(RegisterAddress + (point * 2));
                        tempString = LanrovanRead(readRegAdd, 1);
                        tempString = tempString.Replace(" ", "");
                        // The hex text is taken as the raw bits of an IEEE single-precision float.
                        // GetBytes and ToSingle use the same byte order, so "42C80000" becomes
                        // 100.
                        i = Int32.Parse(tempString, System.Globalization.NumberStyles.AllowHexSpecifier);
                        bytes = BitConverter.GetBytes(i);
                        float f = BitConverter.ToSingle(bytes, 0);
                        frequency = f.ToString();
                        // K-factor
                        readRegAdd = (ushort)(RegisterAddress + 24 + (point * 2));
                        tempString = LanrovanRead(readRegAdd, 1);
                        tempString = tempString.Replace(" ", "");
                        i = Int32.Parse(tempString, System.Globalization.NumberStyles.AllowHexSpecifier);
                        bytes = BitConverter.GetBytes(i);
                        float f2 = BitConverter.ToSingle(bytes, 0);
                        k_factor = f2.ToString();
                        // CREATE table for populating dataGridView1

                        DataRow dr;
                        dr = dtktable.NewRow();
                        // Nbr is numbered from 1 for display, while point counts from 0.
                        dr[0] = (point + 1).ToString();
                        dr[1] = frequency.ToString();
                        dr[2] = k_factor.ToString();

                        dtktable.Rows.Add(dr);
                    }
                    // Make the table available to the dataGridView1
                    dtktable.AcceptChanges();
                    // Update the Datagrid Columns - bound ot the table (dtktable)
                    // Populate the dataGridview1 based on dataTable  just created 
                    dataGridView1.Columns[0].DataPropertyName = dtktable.Columns[0].ColumnName;
                    dataGridView1.Columns[1].DataPropertyName = dtktable.Columns[1].ColumnName;
                    dataGridView1.Columns[2].DataPropertyName = dtktable.Columns[2].ColumnName;
                    dataGridView1.DataSource = dtktable;

                    // dataGridView2 gets its own copy, so edits in one grid do not change the
                    // other.
                    dtKFactor = dtktable.Copy();

                    //---Populate the dataGridview2 based on dataTable  just created ---
                    dataGridView2.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
                    dataGridView2.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
                    dataGridView2.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;
                    dataGridView2.DataSource = dtKFactor;


                }
                // Now format the table to the selected number of decimal places.
                int sourePoints = (Convert.ToInt16(cmbTablePoints.Text)) - 1;
                int rows = dataGridView1.Rows.Count;
                float tempFloat = 0.0f;
                float tempFloat2 = 0.0f;
                if (rows >= sourePoints)
                {
                    for (readRegAdd = 0; readRegAdd <= sourePoints; readRegAdd++)
                    {
                        frequency = dataGridView1.Rows[readRegAdd].Cells[1].Value.ToString();
                        k_factor = dataGridView1.Rows[readRegAdd].Cells[2].Value.ToString();
                        tempFloat = float.Parse(frequency, System.Globalization.CultureInfo.InvariantCulture);
                        tempFloat2 = float.Parse(k_factor, System.Globalization.CultureInfo.InvariantCulture);
                        // The frequency always gets three decimals, and only the K-factor follows
                        // the chosen decimals. For example, 12.3456 with "2" becomes "12.35". Any
                        // choice other than "0" to "3" leaves the text unchanged.
                        switch (cmbKFactorDec.Text)
                        {
                            case "0":
                                frequency = String.Format("{0:0.000}", tempFloat);
                                // The "0." format gives no decimals and rounds, so 12.5 becomes
                                // "13".
                                k_factor = String.Format("{0:0.}", tempFloat2);
                                break;
                            case "1":
                                frequency = String.Format("{0:0.000}", tempFloat);
                                k_factor = String.Format("{0:0.0}", tempFloat2);
                                break;
                            case "2":
                                frequency = String.Format("{0:0.000}", tempFloat);
                                k_factor = String.Format("{0:0.00}", tempFloat2);
                                break;
                            case "3":
                                frequency = String.Format("{0:0.000}", tempFloat);
                                k_factor = String.Format("{0:0.000}", tempFloat2);
                                break;
                            default:
                                break;
                        }
                        //update DatagridView1
                        dataGridView1.Rows[readRegAdd].Cells[1].Value = frequency;
                        dataGridView1.Rows[readRegAdd].Cells[2].Value = k_factor;
                    }
                }
                // Fix the avg k factor.
                decimal tempDecimal = Convert.ToDecimal(txtAvgKFactor.Text);
                switch (cmbKFactorDec.Text)
                {
                    case "0":
                        txtAvgKFactor.Text = String.Format("{0:0.}", tempDecimal);
                        break;
                    case "1":
                        txtAvgKFactor.Text = String.Format("{0:0.0}", tempDecimal);
                        break;
                    case "2":
                        txtAvgKFactor.Text = String.Format("{0:0.00}", tempDecimal);
                        break;
                    case "3":
                        txtAvgKFactor.Text = String.Format("{0:0.000}", tempDecimal);
                        break;
                    default:
                        break;
                }
            }

            // Process was selected, the process or all were chosen to read the configuration.
            if ((Scope == "Outputs") | (Scope == "All"))
            {
                // Pulse Output 
                tempString = LanrovanRead(4000, 2);
                tempString = tempString.Replace(" ", "");
                Int16 PulseOutput = Int16.Parse(tempString.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                Int16 PulseWidth = Int16.Parse(tempString.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                cmbPulseOut.SelectedIndex = PulseOutput;
                txtPulseWidth.Text = PulseWidth.ToString();
                cmbPulseOut.ForeColor = System.Drawing.Color.Black;
                txtPulseWidth.ForeColor = System.Drawing.Color.Black;

                // Pulse scale
                cmbPulseScale.SelectedIndex = Convert.ToInt16(ReadOneRegister(RegisterAddress: (ushort)4003, HoldingRegCount: (ushort)1));
                cmbPulseScale.ForeColor = System.Drawing.Color.Black;

                //Analog Output 
                cmbAnalogOut.SelectedIndex = Convert.ToInt16(ReadOneRegister(RegisterAddress: (ushort)4005, HoldingRegCount: (ushort)1));
                cmbAnalogOut.ForeColor = System.Drawing.Color.Black;

                // Get scaling low and high values for analog outputs
                txtAnalogLow.Text = ReadOneRegister(RegisterAddress: (ushort)4007, HoldingRegCount: (ushort)1);
                txtAnalogLow.ForeColor = System.Drawing.Color.Black;

                txtAnalogHigh.Text = ReadOneRegister(RegisterAddress: (ushort)4009, HoldingRegCount: (ushort)1);
                txtAnalogHigh.ForeColor = System.Drawing.Color.Black;

                //Alarm Output 
                cmbAlarmOut.SelectedIndex = Convert.ToInt16(ReadOneRegister(RegisterAddress: (ushort)4011, HoldingRegCount: (ushort)1));
                cmbAlarmOut.ForeColor = System.Drawing.Color.Black;

                txtAlmTotSet.Text = ReadOneRegister(RegisterAddress: (ushort)4012, HoldingRegCount: (ushort)1);
                txtAlmTotSet.ForeColor = System.Drawing.Color.Black;

                txtAlarmLow.Text = ReadOneRegister(RegisterAddress: (ushort)4013, HoldingRegCount: (ushort)1);
                txtAlarmLow.ForeColor = System.Drawing.Color.Black;

                txtAlarmHigh.Text = ReadOneRegister(RegisterAddress: (ushort)4014, HoldingRegCount: (ushort)1);
                txtAlarmHigh.ForeColor = System.Drawing.Color.Black;
            }

            // Process was selected, the process or all were chosen to read the configuration.
            if ((Scope == "Process") | (Scope == "All"))
            {

                // RESET FLOW  
                txtSetTotFlow.Text = ReadOneRegister(RegisterAddress: (ushort)7011, HoldingRegCount: (ushort)1);
                tbFlowTotalPM.Text = txtSetTotFlow.Text;

                txtSetTotFlow.ForeColor = System.Drawing.Color.Black;
                tbFlowTotalPM.ForeColor = System.Drawing.Color.Black;

                //Grand Total
                tbGrandTotalPM.Text = ReadOneRegister(RegisterAddress: (ushort)7005, HoldingRegCount: (ushort)1);
                tbGrandTotalPM.ForeColor = System.Drawing.Color.Black;

                // FLOW RATE 
                tbFlowRatePM.Text = ReadOneRegister(RegisterAddress: (ushort)7006, HoldingRegCount: (ushort)1);
                tbFlowRatePM.ForeColor = System.Drawing.Color.Black;

                //Current Day Total 
                tbCurrDayTotalPM.Text = ReadOneRegister(RegisterAddress: (ushort)7007, HoldingRegCount: (ushort)1);
                tbCurrDayTotalPM.ForeColor = System.Drawing.Color.Black;

                // Previous Day Total 
                tbPrevDayTotalPM.Text = ReadOneRegister(RegisterAddress: (ushort)7013, HoldingRegCount: (ushort)1);
                tbPrevDayTotalPM.ForeColor = System.Drawing.Color.Black;
            }

            // Finished reading from device and updating the form
            if (Refresh == "N")
            {
                // Do not clear the scrreen, and it is just information
                MessageBox.Show("Configuration has been read from Device.");
            }
        }
        /// <summary>
        /// Each byte becomes two uppercase hex digits followed by a space. For example, {0x0A,
        /// 0xFF} gives "0A FF ", and callers strip the spaces before parsing.
        /// </summary>
        private string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
            {
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return sb.ToString().ToUpper();
        }
        /// <summary>
        /// Detaches the edit handlers so the form can be filled in code without firing them. It
        /// must be paired with EnableEvents. Removing a handler that is not attached does nothing,
        /// but calling EnableEvents twice attaches each handler twice.
        /// </summary>
        private void DisableEvents()
        {
            //  S Y S T E M
            txtSetTotFlow.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtSetTotFlow.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtContrHour.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtContrHour.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtSampleTime.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtSampleTime.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtPassword.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtPassword.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtIDNumber.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtIDNumber.LostFocus -= new System.EventHandler(this.tb_LostFocus);
            //  F L O W
            txtAvgKFactor.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAvgKFactor.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtCutoffFreq.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtCutoffFreq.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtTurbineSN.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtTurbineSN.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            // O U T P U T S
            txtAlarmHigh.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAlarmHigh.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtAlarmLow.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAlarmLow.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtAlmTotSet.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAlmTotSet.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtPulseWidth.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtPulseWidth.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtAnalogHigh.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAnalogHigh.LostFocus -= new System.EventHandler(this.tb_LostFocus);

            txtAnalogLow.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAnalogLow.LostFocus -= new System.EventHandler(this.tb_LostFocus);
            // C O M B O - B O X E S

            cmbLockUnit.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);

            cmbRateDecimal.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);
            cmbKFMethod.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);
            cmbKFactorDec.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);
            cmbRateTime.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);
            cmbTotalDec.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);
            cmbFLowUnits.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);

            cmbAlarmOut.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);
            cmbPulseOut.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);
            cmbAnalogOut.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);
            cmbPulseScale.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);
            cmbTablePoints.SelectedIndexChanged -= new System.EventHandler(this.cb_Changed);

        }

        /// <summary>
        /// Reattaches the handlers removed by DisableEvents. Call it once for each DisableEvents,
        /// otherwise every edit fires its handler more than once.
        /// </summary>
        private void EnableEvents()
        {
            //  S Y S T E M
            txtSetTotFlow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtSetTotFlow.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtContrHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtContrHour.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtSampleTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtSampleTime.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtPassword.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtIDNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtIDNumber.LostFocus += new System.EventHandler(this.tb_LostFocus);
            //  F L O W
            txtAvgKFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAvgKFactor.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtCutoffFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtCutoffFreq.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtTurbineSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtTurbineSN.LostFocus += new System.EventHandler(this.tb_LostFocus);

            // O U T P U T S
            txtAlarmHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAlarmHigh.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtAlarmLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAlarmLow.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtAlmTotSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAlmTotSet.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtPulseWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtPulseWidth.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtAnalogHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAnalogHigh.LostFocus += new System.EventHandler(this.tb_LostFocus);

            txtAnalogLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            txtAnalogLow.LostFocus += new System.EventHandler(this.tb_LostFocus);
            // C O M B O - B O X E S

            cmbLockUnit.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);

            cmbRateDecimal.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
            cmbKFMethod.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
            cmbKFactorDec.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
            cmbRateTime.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
            cmbTotalDec.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
            cmbFLowUnits.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);

            cmbAlarmOut.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
            cmbPulseOut.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
            cmbAnalogOut.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
            cmbPulseScale.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
            cmbTablePoints.SelectedIndexChanged += new System.EventHandler(this.cb_Changed);
        }
        /// <summary>
        /// Loads a frequency and K-factor table from a spreadsheet into both grids. It keeps only
        /// as many rows as the table point count, and starts the dialog in the folder used last
        /// time.
        /// </summary>
        private void btnLoadfromExcel_Click(object sender, EventArgs e)
        {
            string tmpPath;
            string pathString = String.Empty;
            string fn = savePath + @"\tmp\ConfigReportLastPath.txt";
            StreamReader tmpPathReader;

            if (File.Exists(fn))
            {
                // Last known report save path log file exists
                tmpPathReader = new StreamReader(fn);
                // Only the first line of the file is used. An empty file falls back to savePath.
                if ((tmpPath = tmpPathReader.ReadLine()) != null)
                {
                    pathString = tmpPath;
                }
                else pathString = savePath;
                tmpPathReader.Close();
            }
            else pathString = savePath;


            LoadFromExcel techTS = new LoadFromExcel();

            //OpenFileDialog sets initialDirectory path using string pathString
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select file";
            fileDialog.InitialDirectory = pathString;
            fileDialog.Filter = "Excel Sheet(*.xls)|*.xls|(*.xlsx)|*.xlsx|All Files(*.*)|*.*";
            fileDialog.FilterIndex = 1;
            fileDialog.RestoreDirectory = true;


            //check if the file path is valid
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                var pathFullFile = Path.GetFullPath(fileDialog.FileName);

                // Get last report save path from user selected directory
                pathString = Path.GetDirectoryName(pathFullFile);

                // Update last known path log 
                File.WriteAllText(fn, pathString);

                DataTable dt = techTS.OpenExcel(pathFullFile);
                //remove unnecessary rows..
                int sourePoints = (Convert.ToInt16(cmbTablePoints.Text)) - 1;
                int rows = dt.Rows.Count;
                if (sourePoints < dt.Rows.Count)
                {
                    // This indexing only holds while deleted rows stay in the collection until
                    // AcceptChanges, which is the case for rows in the Unchanged state. Rows still
                    // in the Added state are removed at once and would shift the indexes.
                    for (int j = sourePoints + 1; j < rows; j++)
                    {
                        dt.Rows[j].Delete();
                    }
                    dt.AcceptChanges();
                }
                //Populate the dataGridView1 based on dataTable from the open excel file
                dataGridView1.Columns[0].DataPropertyName = dt.Columns[0].ColumnName;
                dataGridView1.Columns[1].DataPropertyName = dt.Columns[1].ColumnName;
                dataGridView1.Columns[2].DataPropertyName = dt.Columns[2].ColumnName;
                dataGridView1.DataSource = dt;


                // As with a device read, dataGridView2 is bound to a separate copy of the loaded
                // table.
                dtKFactor = (DataTable)dt.Copy();

                //Populate the dataGridView2 based on dataTable from the open excel file
                dataGridView2.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
                dataGridView2.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
                dataGridView2.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;
                dataGridView2.DataSource = dtKFactor;
            }
        }
    }
}
