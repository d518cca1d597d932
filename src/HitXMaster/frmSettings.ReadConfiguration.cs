/*
 * Reads a connected device's registers into the settings form and keeps a periodic refresh
 * running. The start and stop buttons switch a shared timer on and off; the start button turns the
 * seconds typed in the refresh box into a millisecond interval. The tick handler updates the
 * status-bar time and re-reads the device clock, but only while the configuration and home tabs
 * are both showing and the connection check passes. ReadConfiguration first probes a register to
 * confirm the device answers. It then fills one group of controls or all of them, stepping a
 * progress bar between groups and detaching control event handlers around selections it sets
 * itself. Another button handler loads a K-factor table from a spreadsheet into two grids and
 * remembers the chosen folder in a text file for the next time.
 */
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
    using HitXLib.Protocols;
    using System.Diagnostics;
    using System.Threading;
    using System.Data;
    using System.Globalization;
    using System.Configuration;

    public partial class frmSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stops the shared refresh timer and swaps the button pair so only Start can be pressed;
        /// the start handler re-arms the same timer with a freshly parsed interval.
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

            // The pattern accepts an optional sign, optional digits, an optional point and at
            // least one trailing digit, so "5", "2.5" and ".5" pass while "", "5." and text with
            // spaces fail.
            System.Configuration.RegexStringValidator val = new System.Configuration.RegexStringValidator(@"^[-+]?[0-9]*\.?[0-9]+$");
            try
            {
                // If the text does not match the pattern, Validate throws an ArgumentException, and
                // a fraction such as 2.5 makes Convert.ToInt32 throw a FormatException; both are
                // caught below so the timer is left as it was.
                val.Validate(txtResfreshRatePM.Text);

                // The field ix holds the interval in milliseconds: an entry of 5 gives 5 * 1000 =
                // 5000.
                ix = (Convert.ToInt32(txtResfreshRatePM.Text) * 1000);
                aTimer.Interval = ix;
                aTimer.Enabled = true;
                aTimer.Start();
                // The buttons are swapped only after the timer has started, so a rejected entry
                // leaves both buttons as they were.
                btnStartAutoUpdate.Enabled=false;
                btnStopAutoUpdate.Enabled=true ;
            }
            catch (Exception er) when (er is ArgumentException || er is FormatException)
            {
                // Concatenating the exception calls its ToString, so the box shows the full
                // exception text; the OK/Cancel result is not checked, so either button just
                // closes it.
                MessageBox.Show("Refresh Rate is not numeric: " + er, "HIT-4", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }

         }
        /// <summary>
        /// Runs on each tick of the timer it is wired to; the status-bar clock comes from the local
        /// PC, while the form's date and time labels come from the device's own clock registers.
        /// </summary>
        private void stimer_Tick(object sender, EventArgs e)
        {
            // Timer will call this function according to the period specified.
            //------------DATE/TIME ------------------------
            toolStripStatuslblDate.Text = DateTime.Now.ToString("MM/dd/yyyy HH:mm");

            // The device is polled only when both tab controls show the pages with the clock and
            // the connection check passes, so ticks on other pages cause no device traffic.
            if ((tabControl2.SelectedTab == tabControl2.TabPages["tabConfiguration"]) && (tabControl3.SelectedTab == tabControl3.TabPages["tabHome"]) && (this.DeviceConnected("N")))
            {
                // Get the Year, month, Day Hour,Min,Sec from the Lanrovan. 1200-1205
                ushort[] tempUS = new ushort[6];
                // The six registers are consumed in the order year, month, day, hour, minute,
                // second, and the year register is stored as an offset that gets 2000 added to it
                // below.
                tempUS = ReadU16(1200, 6);
                // DateTime needs a month of 1-12 and a day that exists in that month. A failed read
                // gives zeros, and the labels keep their last time until the next tick.
                if (tempUS[1] == 0)
                    return;
                DateTime dtDate = new DateTime(tempUS[0] + 2000, tempUS[1], tempUS[2], tempUS[3], tempUS[4], tempUS[5]);
                // The "D" long date pattern of the en-US culture spells out the weekday and month
                // names whatever the PC's regional settings are.
                lblDate.Text = (dtDate.ToString("D", CultureInfo.CreateSpecificCulture("en-US")));
                // This uses the "HH:mm" format, so 14:05 is shown as "14:05".
                lblTime.Text = dtDate.ToString(@"HH:mm");

                // Each read in this file is followed by setting the control's text colour to
                // black.
                lblDate.ForeColor = System.Drawing.Color.Black;
                lblTime.ForeColor = System.Drawing.Color.Black;
            }

        }
        /// <summary>
        /// Scope is compared against literals: "System", "Flow", "Outputs" or "Process" reads that
        /// one group, "All" reads every group in that order, and any other value reads no group but
        /// still steps the progress bar. A Refresh value of "N" ends with a confirmation box; any
        /// other value finishes silently.
        /// </summary>
        private void ReadConfiguration(string Refresh, string Scope)
        {
            string tempString = string.Empty;
            string strResult = string.Empty;
            // The range is 1 to 5 with a step of 1. For "All", five steps are taken (two inside
            // the flow group), so the bar reaches 5 after the fourth and PerformStep keeps it at
            // the maximum for the fifth.
            ProgressBar2.Minimum = 1;
            ProgressBar2.Maximum = 5;
            ProgressBar2.Value = 1;
            ProgressBar2.Step = 1;

            // Check for connection to Lanrovan before attempting to read it.
            tempString = LanrovanRead(1006, 1);

            // LanrovanRead reports failure through its returned text rather than an exception; a
            // result containing "Error" stops the whole read before any control is touched.
            if (tempString.Contains("Error"))
            {
                // isConnected separates a link with no answering device from no link at all; only
                // the message differs, and both cases return.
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
                txtSoftwareVer.Text = ReadOneRegister(RegisterAddress: 1002, HoldingRegCount: 1);
                // The version is also kept in a field, so it is still available after the text box
                // changes.
                SoftwareVersion = txtSoftwareVer.Text;
                // Get the Year, month, Day Hour,Min,Sec from the Lanrovan. 1200-1205
                ushort[] tempUS = new ushort[6];
                // Same register layout and month check as in the tick handler, but this path runs
                // whatever tab is showing.
                tempUS = ReadU16(1200, 6);
                // A failed read gives zeros (month 0): the date is left as shown and the read goes on.
                if (tempUS[1] != 0)
                {
                    DateTime dtDate = new DateTime(tempUS[0] + 2000, tempUS[1], tempUS[2], tempUS[3], tempUS[4], tempUS[5]);
                    lblDate.Text = (dtDate.ToString("D", CultureInfo.CreateSpecificCulture("en-US")));
                    lblTime.Text = dtDate.ToString(@"HH:mm");

                    lblDate.ForeColor = System.Drawing.Color.Black;
                    lblTime.ForeColor = System.Drawing.Color.Black;
                }

                // ID Number
                txtIDNumber.Text = ReadOneRegister(RegisterAddress: 1006, HoldingRegCount: 1);
                // The ID comes from register 1006, the same register probed at the start of the
                // method.
                toolStripStatuslblConnection.Text = "Connected ID NUM: " + txtIDNumber.Text;
                toolStripStatuslblConnection.ForeColor = System.Drawing.Color.Black;
                txtIDNumber.ForeColor = System.Drawing.Color.Black;
                // System Configuration "1007        "
                tempUS = ReadU16(1007, 5);
                // The five registers from 1007 land in tempUS[0..4]: password, lock-unit index,
                // slave ID, a value at [3] that the form does not show, and sample time at [4];
                // this array replaces the clock array read above.
                txtPassword.Text = tempUS[0].ToString();

                // Lock unit. 
                cmbLockUnit.SelectedIndex = tempUS[1];

                textBoxSlaveID.Text = tempUS[2].ToString();

                // Query the combobox - it might be empty or some erroneous value. 
                // Remove the event to prevent exceptions being thrown on having no selection.
                this.cmbSlaveID.TextChanged -= new System.EventHandler(this.cmbSlaveID_TextChanged);
                // Both handlers are re-attached straight after the block, so the selections set
                // here raise no change events.
                this.cmbSlaveID.SelectedIndexChanged -= new System.EventHandler(this.cmbSlaveID_SelectedIndexChanged);
                // A single empty item is replaced by the device's slave ID; a single non-empty
                // item is left alone; any other count, including zero, goes to the lookup below.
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
                        // FindString matches case-insensitively by prefix and returns the first
                        // item that starts with the text, or -1 when none does; an index of -1
                        // clears the selection.
                        cmbSlaveID.SelectedIndex = cmbSlaveID.FindString(tempUS[2].ToString());
                    }
                    catch (Exception)
                    {
                        // Any exception from the lookup falls back to the first entry.
                        cmbSlaveID.SelectedIndex = 0;
                    }
                }
                this.cmbSlaveID.TextChanged += new System.EventHandler(this.cmbSlaveID_TextChanged);
                this.cmbSlaveID.SelectedIndexChanged += new System.EventHandler(this.cmbSlaveID_SelectedIndexChanged);

                // Sample time comes from the fifth register of the block read from 1007.
                txtSampleTime.Text = tempUS[4].ToString();

                txtPassword.ForeColor = System.Drawing.Color.Black;
                cmbLockUnit.ForeColor = System.Drawing.Color.Black;
                textBoxSlaveID.ForeColor = System.Drawing.Color.Black;
                txtSampleTime.ForeColor = System.Drawing.Color.Black;

                txtContrHour.Text = ReadOneRegister(RegisterAddress: 1013, HoldingRegCount: 1);
                txtContrHour.ForeColor = System.Drawing.Color.Black;

                // RESET FLOW  
                txtSetTotFlow.Text = ReadOneRegister(RegisterAddress: 7011, HoldingRegCount: 1);
                // Register 7011 fills three boxes here; the Process group reads it again into two
                // of them.
                tbFlowTotalPM.Text = txtSetTotFlow.Text;
                txtReadTotal.Text = txtSetTotFlow.Text;

                txtSetTotFlow.ForeColor = System.Drawing.Color.Black;
                tbFlowTotalPM.ForeColor = System.Drawing.Color.Black;

                // FLOW RATE READINGS
                tempString = string.Empty;
                tempString = ReadOneRegister(RegisterAddress: 8020, HoldingRegCount: 1); // flow temp
                txtTemperature.Text = tempString;
                // The reference temperature, pressure and density are the device's own reference
                // values, not the flow readings.
                txtRefTemp.Text = ReadOneRegister(RegisterAddress: 8003, HoldingRegCount: 1);
                tempString = ReadOneRegister(RegisterAddress: 8021, HoldingRegCount: 1); // flow pres
                txtPressure.Text = tempString;
                txtRefPres.Text = ReadOneRegister(RegisterAddress: 8007, HoldingRegCount: 1);


                txtRefDensity.Text = ReadOneRegister(RegisterAddress: 8011, HoldingRegCount: 1);
                txtZCompressibility.Text = ReadOneRegister(RegisterAddress: 8023, HoldingRegCount: 1);

            }

            // This step is taken whether or not the System group ran.
            ProgressBar2.PerformStep();

            // Process was selected, the process or all were chosen to read the configuration.
            if ((Scope == "Flow") | (Scope == "All"))
            {
                txtTurbineSN.Text = ReadOneRegister(RegisterAddress: 1005, HoldingRegCount: 1);
                txtTurbineSN.ForeColor = System.Drawing.Color.Black;

                // read flow units and total decimal places.
                tempString = LanrovanRead(2000, 2);
                // The code treats the reply as four hex digits per register once spaces are
                // removed, so register n of a read sits at Substring(4 * n, 4): "0003 0002"
                // becomes "00030002", giving 3 and 2. Hex parsing into Int16 wraps, so "FFFF"
                // gives -1.
                tempString = tempString.Replace(" ", "");
                Int16 tempInt16 = Int16.Parse(tempString.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                string DummyStr = tempInt16.ToString();
                Int16 FlowUnits = Int16.Parse(tempString.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                Int16 FlowDecimal = Int16.Parse(tempString.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                // Register values are used directly as list positions, so each combo's item order
                // has to match the device's numbering.
                cmbFLowUnits.SelectedIndex = FlowUnits;
                cmbTotalDec.SelectedIndex = FlowDecimal;
                cmbFLowUnits.ForeColor = System.Drawing.Color.Black;
                cmbTotalDec.ForeColor = System.Drawing.Color.Black;

                // read flow units strings
                lblFlowTotalUnits.Text = cmbFLowUnits.Text;
                // The unit labels copy the combo text, so they depend on the selection made just
                // above and must come after it.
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
                // The rate label joins the unit text and the rate-time text with "/", so it must
                // follow the rate-time selection.
                lblFlowRateUnits.Text = cmbFLowUnits.Text + "/" + cmbRateTime.Text;
                cmbRateDecimal.SelectedIndex = rateDecimal;
                cmbKFMethod.SelectedIndex = KFMethod;
                cmbRateTime.ForeColor = System.Drawing.Color.Black;
                lblFlowRateUnits.ForeColor = System.Drawing.Color.Black;
                cmbRateDecimal.ForeColor = System.Drawing.Color.Black;
                cmbKFMethod.ForeColor = System.Drawing.Color.Black;

                // K-Factor decimal
                cmbKFactorDec.SelectedIndex = Convert.ToInt16(ReadOneRegister(RegisterAddress: 2010, HoldingRegCount: 1));
                cmbKFactorDec.ForeColor = System.Drawing.Color.Black;
                // K-Factor Average    
                txtAvgKFactor.Text = ReadOneRegister(RegisterAddress: 2006, HoldingRegCount: 1);
                // The average K-factor is read again after the table below and overwrites this
                // value.
                txtAvgKFactorGal.Text = txtAvgKFactor.Text;

                // Cutoff frequency 
                tempString = LanrovanRead(2007, 2);

                //remove spaces if there are any at the middle
                tempString = tempString.Replace(" ", "");
                // Registers 2007 and 2008 hold the cutoff frequency and the number of K-factor
                // table points.
                Int16 cutOffFreq = Int16.Parse(tempString.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                Int16 numTablePoints = Int16.Parse(tempString.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);

                
                txtCutoffFreq.Text = cutOffFreq.ToString();
                // The point count goes into the combo's text, and later code parses it back to
                // bound both the table formatting and the spreadsheet trimming.
                cmbTablePoints.Text = numTablePoints.ToString();

                txtCutoffFreq.ForeColor = System.Drawing.Color.Black;
                cmbTablePoints.ForeColor = System.Drawing.Color.Black;
                ProgressBar2.PerformStep();

                // Table of k-factors 
                string frequency = string.Empty;
                string k_factor = string.Empty;
                ushort readRegAdd = 0;
                // The point count parsed just above is passed in here.
                ReadKFactorTable(numTablePoints);

                txtAvgKFactor.Text = ReadOneRegister(2006, 1);
                txtAvgKFactorGal.Text = txtAvgKFactor.Text;

                ConvertKFactorTable("", false, false);
                ConvertKFactorTable("", false);

                // Now format the table to the selected number of decimal places.
                int sourePoints = (Convert.ToInt16(cmbTablePoints.Text)) - 1;
                // With 10 table points sourePoints is 9; the grid needs at least 11 rows (rows - 1
                // > 9) for rows 0 to 9 to be reformatted, otherwise no row is touched.
                int rows = dataGridView1.Rows.Count;
                float tempFloat = 0.0f;
                float tempFloat2 = 0.0f;
                if (rows - 1 > sourePoints)
                {
                    for (readRegAdd = 0; readRegAdd <= sourePoints; readRegAdd++)
                    {
                        frequency = dataGridView1.Rows[readRegAdd].Cells[1].Value.ToString();
                        k_factor = dataGridView1.Rows[readRegAdd].Cells[2].Value.ToString();
                        // Both cells are parsed with the invariant culture, so they must use a
                        // point as the decimal separator.
                        tempFloat = float.Parse(frequency, System.Globalization.CultureInfo.InvariantCulture);
                        tempFloat2 = float.Parse(k_factor, System.Globalization.CultureInfo.InvariantCulture);
                        // Frequency always gets three decimals, and the K-factor gets the number
                        // chosen in cmbKFactorDec: with "2", 123.456 becomes "123.46", and with
                        // "0" the "0." format gives "123". Any other text writes the strings back
                        // unchanged.
                        switch (cmbKFactorDec.Text)
                        {
                            case "0":
                                frequency = String.Format("{0:0.000}", tempFloat);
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
                ProgressBar2.PerformStep();
                // Fix the avg k factor.
                decimal tempDecimal = Convert.ToDecimal(txtAvgKFactor.Text);
                // The average K-factor is rounded the same way, as a decimal: 98.7654 with "3"
                // becomes "98.765".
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
                // Same four-hex-digits-per-register decoding: 4000 is the pulse output mode and
                // 4001 is shown as the width; register 4001 is read again below and mapped to the
                // frequency list.
                tempString = tempString.Replace(" ", "");
                Int16 PulseOutput = Int16.Parse(tempString.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                Int16 PulseWidth = Int16.Parse(tempString.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                cmbPulseOut.SelectedIndex = PulseOutput;
                txtPulseWidth.Text = PulseWidth.ToString();
                cmbPulseOut.ForeColor = System.Drawing.Color.Black;
                txtPulseWidth.ForeColor = System.Drawing.Color.Black;

                short PulseMode = PulseOutput;
                // Detaching the radio handlers keeps the Checked assignments below from running
                // the change logic.
                rbTestPulse.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbReleasePulse.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                txtReg4000.Text = PulseMode.ToString();
                switch (PulseMode)
                {
                    // Mode 0 also forces register 4003 (pulse scale) to 0 on the device, as a
                    // two-byte U16 reversed into big-endian order.
                    case 0:
                        // regDef maps an address to a register name and regTypes maps that name to
                        // a size; the buffer is then replaced by the two bytes from GetBytes.
                        string regname = regDef[4003];
                        UInt32 regtype = regTypes[regname];
                        byte[] nArray = new byte[regtype];

                        nArray = BitConverter.GetBytes((short)0);
                        Array.Reverse(nArray);
                        // This write happens without the devicePresent and isConnected check used
                        // in the analog default branch.
                        LanrovanWrite(4003, 1, nArray, "0");

                        // After forcing the scale to 0, the form shows the first scale entry and 0
                        // in both register boxes.
                        cmbPulseScale.SelectedIndex = 0;
                        txtReg4003.Text = "0";
                        txtReg4000.Text = "0";
                        break;
                    case 1:
                        txtReg4000.Text = "1";
                        break;
                    case 2:
                        txtReg4000.Text = "2";
                        break;
                }

                // Mode 2 checks the test radio and records "0" as the previous value; any other
                // mode checks the release radio and records the mode itself, so mode 1 records
                // "1".
                if (PulseMode == 2)//"TEST"
                {
                    rbTestPulse.Checked = true;
                    sPulsePreviousValue = "0";
                }
                else
                {
                    rbReleasePulse.Checked = true;
                    sPulsePreviousValue = PulseMode.ToString();
                }
                txt4000PrevValue.Text = sPulsePreviousValue;
                rbTestPulse.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
                rbReleasePulse.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);

                strResult = LanrovanRead(4001, 1);
                strResult = strResult.Replace(" ", "");
                // Frequencies 200, 100, 50 and 4 select positions 0 to 3; any other value leaves
                // the current selection unchanged.
                short PulseFrequency = short.Parse(strResult.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                cmbPulseFrequency.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
                switch (PulseFrequency)
                {
                    case 200:
                        cmbPulseFrequency.SelectedIndex = 0;
                        break;
                    case 100:
                        cmbPulseFrequency.SelectedIndex = 1;
                        break;
                    case 50:
                        cmbPulseFrequency.SelectedIndex = 2;
                        break;
                    case 4:
                        cmbPulseFrequency.SelectedIndex = 3;
                        break;
                }
                cmbPulseFrequency.SelectedIndexChanged += new System.EventHandler(cb_Changed);

                cmbPulseScale.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
                // Register values 0 and 1 both map to the first scale entry, and higher values map
                // to value - 1, so 3 selects position 2; the raw value goes into txtReg4003.
                short PulseVolume = Convert.ToInt16(ReadOneRegister(4003, 1));
                if (PulseVolume == 0)
                    cmbPulseScale.SelectedIndex = PulseVolume;
                else
                    cmbPulseScale.SelectedIndex = PulseVolume - 1;
                txtReg4003.Text = PulseVolume.ToString();

                cmbPulseScale.SelectedIndexChanged += new System.EventHandler(cb_Changed);
                cmbPulseScale.ForeColor = System.Drawing.Color.Black;

                //Analog Output 
                short AnalogSrc = Convert.ToInt16(ReadOneRegister(4005, 1));
                // Sources 1 to 4 check the matching radio. Any other value checks the first radio,
                // becomes 1, and is written back only when the device is marked present and
                // connected.
                rbAnalogOut1.CheckedChanged -= new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut2.CheckedChanged -= new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut3.CheckedChanged -= new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut4.CheckedChanged -= new System.EventHandler(radioButton_CheckedChanged);

                switch (AnalogSrc)
                {
                    case 1:  //"Rate"  
                        rbAnalogOut1.Checked = true;
                        break;
                    case 2:  //"4mA"
                        rbAnalogOut2.Checked = true;
                        break;
                    case 3:  //"12mA"
                        rbAnalogOut3.Checked = true;
                        break;
                    case 4:  //"20mA"  
                        rbAnalogOut4.Checked = true;
                        break;
                    default:  //If none of the radio buttons is checked the write parameter back to the device is "1".
                        rbAnalogOut1.Checked = true;
                        UInt16 regAddress = 4005;
                        string regname = regDef[regAddress];
                        UInt32 regtype = regTypes[regname];
                        byte[] nArray = new byte[regtype];

                        Int16 n16 = 1;
                        AnalogSrc = n16;
                        nArray = BitConverter.GetBytes(n16);
                        // On a little-endian PC, GetBytes(1) gives 01 00, and reversing it gives
                        // 00 01, the big-endian form that is written.
                        Array.Reverse(nArray);
                        if (devicePresent == "Y" && isConnected)
                        {
                            LanrovanWrite(regAddress, 1, nArray, n16.ToString());
                        }

                        break;



                }
                // The combo position is the source minus one, so the default branch's 1 selects
                // position 0.
                cmbAnalogOut.SelectedIndex = AnalogSrc-1;
                rbAnalogOut1.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut2.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut3.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut4.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
                cmbAnalogOut.ForeColor = System.Drawing.Color.Black;

                // Get scaling low and high values for analog outputs
                txtAnalogLow.Text = ReadOneRegister(RegisterAddress: 4007, HoldingRegCount: 1);
                txtAnalogLow.ForeColor = System.Drawing.Color.Black;

                txtAnalogHigh.Text = ReadOneRegister(RegisterAddress: 4009, HoldingRegCount: 1);
                txtAnalogHigh.ForeColor = System.Drawing.Color.Black;

                //Alarm Output 
                short AlarmOut = Convert.ToInt16(ReadOneRegister(4011, 1));
                // Values 0, 2 and 4 check their own radio and are stored as the previous value.
                // Value 5 checks rbAlarmOut5 and then rbAlarmOut0 and stores 0. Every other value,
                // including 1 and 3, checks rbAlarmOut1.
                rbAlarmOut5.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut1.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut0.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut4.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut2.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                switch (AlarmOut)
                {
                    case 0:
                        rbAlarmOut0.Checked = true;
                        irbAlarmOutPrev = AlarmOut;
                        break;
                    case 2:
                        rbAlarmOut2.Checked = true;
                        irbAlarmOutPrev = AlarmOut;
                        break;
                    case 4:
                        rbAlarmOut4.Checked = true;
                        irbAlarmOutPrev = AlarmOut;
                        break;
                    case 5:
                        rbAlarmOut5.Checked = true;
                        irbAlarmOutPrev = 0;
                        rbAlarmOut0.Checked = true;
                        break;
                    default:
                        rbAlarmOut1.Checked = true;
                        irbAlarmOutPrev = AlarmOut;
                        break;
                }
                // The combo uses the raw register value as its position, including 5, unlike the
                // radio mapping above.
                cmbAlarmOut.SelectedIndex = AlarmOut;
                txtReg4011.Text = AlarmOut.ToString();
                txt4011PrevValue.Text = irbAlarmOutPrev.ToString();
                rbAlarmOut5.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut1.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut0.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut4.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut2.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
                cmbAlarmOut.ForeColor = System.Drawing.Color.Black;

                txtAlmTotSet.Text = ReadOneRegister(RegisterAddress: 4012, HoldingRegCount: 1);
                txtAlmTotSet.ForeColor = System.Drawing.Color.Black;
                // The alarm total setting and the alarm high value are each copied to a second box
                // on another part of the form.
                txtAlarmTotal.Text = txtAlmTotSet.Text;

                txtAlarmLow.Text = ReadOneRegister(RegisterAddress: 4013, HoldingRegCount: 1);
                txtAlarmLow.ForeColor = System.Drawing.Color.Black;

                txtAlarmHigh.Text = ReadOneRegister(RegisterAddress: 4014, HoldingRegCount: 1);
                txtAlarmHigh.ForeColor = System.Drawing.Color.Black;
                txtAlarmRate.Text = txtAlarmHigh.Text;
            }

            // This step is taken whether or not the Outputs group ran.
            ProgressBar2.PerformStep();

            // Process was selected, the process or all were chosen to read the configuration.
            if ((Scope == "Process") | (Scope == "All"))
            {

                // RESET FLOW  
                txtSetTotFlow.Text = ReadOneRegister(RegisterAddress: 7011, HoldingRegCount: 1);
                // With "All", register 7011 has already been read in the System group and is read
                // a second time here.
                tbFlowTotalPM.Text = txtSetTotFlow.Text;

                txtSetTotFlow.ForeColor = System.Drawing.Color.Black;
                tbFlowTotalPM.ForeColor = System.Drawing.Color.Black;

                //Grand Total
                tbGrandTotalPM.Text = ReadOneRegister(RegisterAddress: 7005, HoldingRegCount: 1);
                tbGrandTotalPM.ForeColor = System.Drawing.Color.Black;

                // FLOW RATE 
                tbFlowRatePM.Text = ReadOneRegister(RegisterAddress: 7006, HoldingRegCount: 1);
                tbFlowRatePM.ForeColor = System.Drawing.Color.Black;

                //Current Day Total 
                tbCurrDayTotalPM.Text = ReadOneRegister(RegisterAddress: 7007, HoldingRegCount: 1);
                tbCurrDayTotalPM.ForeColor = System.Drawing.Color.Black;

                // Previous Day Total 
                tbPrevDayTotalPM.Text = ReadOneRegister(RegisterAddress: 7013, HoldingRegCount: 1);
                tbPrevDayTotalPM.ForeColor = System.Drawing.Color.Black;
            }

            // The last step; with "All" the bar already sits at its maximum.
            ProgressBar2.PerformStep();

            // Finished reading from device and updating the form
            if (Refresh == "N")
            {
                // Do not clear the scrreen, and it is just information
                MessageBox.Show("Configuration has been read from Device.");
            }
        }

        /// <summary>
        /// The starting folder is the first line of savePath\tmp\ConfigReportLastPath.txt; a
        /// missing file or an empty one (ReadLine returns null) falls back to savePath.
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
                if ((tmpPath = tmpPathReader.ReadLine()) != null)
                {
                    pathString = tmpPath;
                }
                else pathString = savePath;
                tmpPathReader.Close();
            }
            else pathString = savePath;


            LoadFromExcel excel = new LoadFromExcel();

            //OpenFileDialog sets initialDirectory path using string pathString
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select file";
            fileDialog.InitialDirectory = pathString;
            // The filter lists three entries, and FilterIndex is 1-based, so .xls files are
            // offered first; RestoreDirectory puts the process's current directory back after the
            // dialog closes.
            fileDialog.Filter = "Excel Sheet(*.xls)|*.xls|(*.xlsx)|*.xlsx|All Files(*.*)|*.*";
            fileDialog.FilterIndex = 1;
            fileDialog.RestoreDirectory = true;


            //check if the file path is valid
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The folder is recorded only after the user presses OK, and before the
                // spreadsheet is opened, overwriting the previous path.
                var pathFullFile = Path.GetFullPath(fileDialog.FileName);

                // Get last report save path from user selected directory
                pathString = Path.GetDirectoryName(pathFullFile);

                // Update last known path log 
                File.WriteAllText(fn, pathString);

                DataTable dt = excel.OpenExcel(pathFullFile);
                //remove unnecessary rows..
                int sourePoints = (Convert.ToInt16(cmbTablePoints.Text)) - 1;
                int rows = dt.Rows.Count;
                // Rows beyond the table point count are removed. With 10 points, sourePoints is 9,
                // and a 15-row sheet has rows 10 to 14 deleted; AcceptChanges then commits the
                // deletions.
                if (sourePoints < dt.Rows.Count)
                {
                    for (int j = sourePoints + 1; j < rows; j++)
                    {
                        dt.Rows[j].Delete();
                    }
                    dt.AcceptChanges();
                }
                //Populate the dataGridView1 based on dataTable from the open excel file
                dataGridView1.Columns[0].DataPropertyName = dt.Columns[0].ColumnName;
                // Grid columns are bound by position to the first three table columns, so the
                // sheet must supply at least three columns in the grid's order.
                dataGridView1.Columns[1].DataPropertyName = dt.Columns[1].ColumnName;
                dataGridView1.Columns[2].DataPropertyName = dt.Columns[2].ColumnName;
                dataGridView1.DataSource = dt;


                // DataTable.Copy copies structure and data, so the second grid binds to its own
                // table and edits in one grid do not reach the other's rows.
                dtKFactor = dt.Copy();

                //Populate the dataGridView2 based on dataTable from the open excel file
                dataGridView2.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
                dataGridView2.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
                dataGridView2.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;
                dataGridView2.DataSource = dtKFactor;
            }
        }
    }
}
