/*
 * Event handlers on the device settings form that send values to a connected device's numbered
 * registers and read them back into text boxes, combo boxes and radio buttons. Each write turns a
 * number into bytes with BitConverter, mostly reversed so the high byte comes first on a
 * little-endian machine, and passes them to LanrovanWrite. Register types, byte counts, limits and
 * control-to-register mappings come from the shared dictionaries regDef, regTypes, regLimit and
 * tbList. The radio-button and tab handlers share state through irbAlarmOutPrev,
 * sPulsePreviousValue and iTabPagePrev. Entering the alarm output tab reads registers 4011 and
 * 4000, and leaving it writes the remembered values back.
 */
using System;
using System.Windows.Forms;
using HitXLib;
using System.Drawing;
using System.Configuration;
using System.Globalization;

namespace HitXMaster
{
    //-----New Code -------------------------------
    public partial class frmSettings 
    {
        /// <summary>
        /// Sets the device clock from this computer's clock. Six 16-bit values go to registers 1200
        /// to 1205, one write each, in the order year, month, day, hour, minute, second. All six
        /// are then read back in one call.
        /// </summary>
        private void btnSetTime_Click(object sender, System.EventArgs e)
        {

            // When DeviceConnected("Y") is false, nothing is written or read.
            if (DeviceConnected("Y") == false)
            {
                return;
            }
            //Read Date and Time from computer and write to the respective regiters.

            String strData;
            ushort uintData1, uintData2, uintData3, uintData4, uintData5, uintData6;
            Byte[] uintPdu;
            // Only the last two digits of the year are sent, e.g. 2024 becomes "24" and then 24;
            // the read-back below adds 2000 again. The clock is read once, so all six parts
            // belong to the same moment.
            System.DateTime now = System.DateTime.Now;
            strData = now.Year.ToString().Substring(2);
            uintData1 = System.Convert.ToUInt16(strData);
            uintData2 = System.Convert.ToUInt16(now.Month);
            uintData3 = System.Convert.ToUInt16(now.Day);
            uintData4 = System.Convert.ToUInt16(now.Hour);
            uintData5 = System.Convert.ToUInt16(now.Minute);
            uintData6 = System.Convert.ToUInt16(now.Second);

            uintPdu = new Byte[2];
            // For a ushort, GetBytes gives two bytes with the low byte first on a little-endian
            // machine. For month 7 that is {0x07, 0x00}, and Reverse turns it into {0x00, 0x07}.
            uintPdu = BitConverter.GetBytes(uintData1);
            Array.Reverse(uintPdu);
            // Each call here names one register. The same value is passed both as bytes and as
            // text, and the text is the form that LanrovanWrite receives for display.
            this.LanrovanWrite(1200, 1, uintPdu, Convert.ToString(uintData1));
            uintPdu = BitConverter.GetBytes(uintData2);
            Array.Reverse(uintPdu);
            this.LanrovanWrite(1201, 1, uintPdu, Convert.ToString(uintData2));
            uintPdu = BitConverter.GetBytes(uintData3);
            Array.Reverse(uintPdu);
            this.LanrovanWrite(1202, 1, uintPdu, Convert.ToString(uintData3));
            uintPdu = BitConverter.GetBytes(uintData4);
            Array.Reverse(uintPdu);
            this.LanrovanWrite(1203, 1, uintPdu, Convert.ToString(uintData4));
            uintPdu = BitConverter.GetBytes(uintData5);
            Array.Reverse(uintPdu);
            this.LanrovanWrite(1204, 1, uintPdu, Convert.ToString(uintData5));
            uintPdu = BitConverter.GetBytes(uintData6);
            Array.Reverse(uintPdu);
            this.LanrovanWrite(1205, 1, uintPdu, Convert.ToString(uintData6));
            //Read it back.

            ushort[] regData;
            // ReadU16 returns the six registers in address order, so index 0 holds the two-digit
            // year and index 5 holds the seconds.
            regData = this.ReadU16(1200, 6);
            // The DateTime constructor throws if any register holds an out-of-range value, such as
            // month 0 or hour 24. A failed read gives zeros, month 0, and is left alone.
            if (regData[1] != 0)
            {
                // Register values 24, 7, 15, 9, 30 and 5 give 2024-07-15 09:30:05.
                System.DateTime d = new DateTime(regData[0] + 2000, regData[1], regData[2], regData[3],
                                                 regData[4], regData[5]);
            }
        }

        /// <summary>
        /// Rereads the device configuration for the given Scope with "Y" as the first argument,
        /// while showing a wait cursor. The call is placed between DisableEvents and EnableEvents,
        /// so the two calls must stay paired around it.
        /// </summary>
        private void RefreshConfiguration(String Scope)
        {    
            if (DeviceConnected("Y") == false)
            {
                return;
            }
            //Read Configuration and show only changed values.
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                DisableEvents();
                ReadConfiguration("Y", Scope);
                EnableEvents();
                Cursor.Current = Cursors.Default;
        }
       

        /// <summary>
        /// Reads register 4014 into the alarm rate box. Setting the color to black puts the box
        /// back in the normal color that the other handlers use once a value matches the device.
        /// </summary>
        private void cmdGetRateAlarm_Click(object sender, System.EventArgs e)
        {
            String strValue;
            //Read Rate Alarm > 4014 register
            strValue = this.ReadOneRegister(4014, 1);
            txtAlarmRate.Text = strValue;
            txtAlarmRate.ForeColor = Color.Black;

        }
        /// <summary>
        /// Register 7011 is shown in both the edit box and the read-only total, so the two agree
        /// after each read.
        /// </summary>
        private void cmdReadTotal_Click(object sender, System.EventArgs e)
        {
            String strValue;
            //read register 7011 read Total.

            strValue = this.ReadOneRegister(7011, 1);
            txtSetTotFlow.Text = strValue;
            txtReadTotal.Text = strValue;

        }
        /// <summary>
        /// Clears the total by writing 0.0 to register 7011 and then reading the register back.
        /// </summary>
        private void cmdClearTotal_Click(object sender, System.EventArgs e)
        {
            Byte[] bytPDU=new Byte[8];
            double pData;
            txtSetTotFlow.Text = "0.0";
            // The edit box is set to "0.0" first, so the same string is parsed here and passed to
            // LanrovanWrite as the display text.
            pData = System.Convert.ToDouble(txtSetTotFlow.Text);
            // A double gives eight bytes.
            bytPDU = BitConverter.GetBytes(pData);
            this.LanrovanWrite(7011, 1, bytPDU,txtSetTotFlow.Text);

            String strValue;
            // The read-back replaces "0.0" with whatever value the device now reports.
            strValue = this.ReadOneRegister(7011, 1);
            txtSetTotFlow.Text = strValue;
            txtReadTotal.Text = strValue;

        }
        
        /// <summary>
        /// Reads register 1006 into txtIDNumber.
        /// </summary>
        private void cmdSerialNo_Click(object sender, System.EventArgs e)
        {
            String strValue;
            strValue = this.ReadOneRegister(1006, 1);
            txtIDNumber.Text = strValue;

        }
        /// <summary>
        /// Writes the number typed in txtIDNumber to its register. The pattern is checked first,
        /// then the register number is looked up by control name in tbList, then its type in
        /// regDef, its byte count in regTypes and its range in regLimit. Only an in-range value is
        /// encoded by type and written. Any exception, including a pattern mismatch from Validate
        /// or a missing dictionary key, reaches the catch block and is reported as "not numeric".
        /// The finally block sets lostFocusDone to "Y" on every path.
        /// </summary>
        private void cmdChangeSN_Click(object sender, System.EventArgs e)
        {
            TextBox txtReference = txtIDNumber;
            // The pattern accepts "12", "-3.5" and ".5". It rejects "5.", "1e3", "1,000" and
            // surrounding spaces.
            RegexStringValidator regexValidator = new RegexStringValidator("^[-+]?[0-9]*\\.?[0-9]+$");
            try
            {
                regexValidator.Validate(txtReference.Text);

                ushort uintRegNo;
                String strRegType;
                uint uintBytes;
                String strLimit;
                String sFirst;
                String sLast;
                String[] strDropdownList;
                Decimal lowLimit;
                Decimal upLimit;
                Decimal typedValue;
                Byte[] data;
                short d16;
                int d32;
                float f32;
                double f64;
                // tbList maps a control's Name to its register number.
                uintRegNo = tbList[txtReference.Name];
                //Get Type of Data U16, U32, FP32, FP64:
                strRegType = regDef[Convert.ToUInt16(uintRegNo)];
                uintBytes = regTypes[strRegType];//Total number of bytes for this data type, uint variable.
                //Get allowable limits from the regLimit dictionary.
                strLimit = regLimit[uintRegNo];
                sFirst = strLimit.Substring(0,strLimit.IndexOf("-"));
                sLast = strLimit.Substring(strLimit.IndexOf("-")+1);
                // The text after the hyphen is also split on commas. A limit string such as
                // "0-9999,999.9,99.99" then gives a list from which registers 4013, 4014 and 7011
                // take their upper limit by decimal setting.
                strDropdownList = strLimit.Substring(strLimit.IndexOf("-") + 1).Split(',');
                if ( (uintRegNo==4013) | (uintRegNo==4014)) //upper limit depends on decimal setting.
                {
                    // The decimal combo's text is used as the list index, so "1" picks the second
                    // entry, 999.9 in the example above.
                    sLast = strDropdownList[Convert.ToInt16(cmbRateDecimal.Text)];
                }
                if (uintRegNo ==7011) //upper limit depends on decimal setting.
                {
                    sLast = strDropdownList[Convert.ToInt16(cmbTotalDec.Text)];
                }
                lowLimit = Convert.ToDecimal(sFirst);
                upLimit = Convert.ToDecimal(sLast);
                //Validate if allowable range in between Lower and Upper limits.
                typedValue =Convert.ToDecimal(txtReference.Text.Trim());
                // The comparison is inclusive, so a value equal to either limit passes.
                if ( (typedValue > upLimit) |  (typedValue < lowLimit))
                {
                    // On a value out of range, the box is reloaded from the device when connected
                    // and the method returns. The finally block still runs as well.
                    System.Windows.Forms.MessageBox.Show(txtReference.Name + " value is outside allowable limits of " + sFirst + "-" + sLast );
                    //Show the value displayed in the textbox in Normal Color.
                    if (devicePresent == "Y" && isConnected != false)
                    {
                        uintRegNo = this.tbList[txtReference.Name];
                        txtReference.Text = this.ReadOneRegister(uintRegNo, 1);
                        txtReference.ForeColor = Color.Black;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show( "No Device or Device not connected.");
                    }
                    lostFocusDone = "Y";
                    return;
                }
                // Each case below replaces this array with GetBytes output. If the type is none of
                // the four names, data stays a zero-filled array of uintBytes length.
                data = new byte[uintBytes];
                switch (strRegType)
                {
                    case "U16":
                        // U16 text is parsed as a signed 16-bit value. Text such as "1.5" throws
                        // FormatException, and values above 32767 throw OverflowException, and
                        // both reach the catch block.
                        d16 = System.Convert.ToInt16(txtReference.Text);
                        data = BitConverter.GetBytes(d16);
                        Array.Reverse(data);//Modbus needs in this order.
                        break;
                    case "U32":
                        d32 = System.Convert.ToInt32(txtReference.Text);
                        data = BitConverter.GetBytes(d32);
                        Array.Reverse(data);
                        break;
                    case "FP32":
                        f32 = float.Parse(txtReference.Text,
                                      System.Globalization.CultureInfo.InvariantCulture);
                        data = BitConverter.GetBytes(f32);
                        Array.Reverse(data);
                        break;
                    case "FP64":
                        f64 = System.Convert.ToDouble(txtReference.Text);
                        data = BitConverter.GetBytes(f64);
                        Array.Reverse(data);
                        break;
                }
                // Without a connected device nothing is written, but the box still turns black and
                // the confirmation can still appear.
                if (devicePresent == "Y" && isConnected != false)
                {
                    this.LanrovanWrite(uintRegNo, 1, data, txtReference.Text);
                }
                //Show the value displayed in the textbox in Normal Color.
                txtReference.ForeColor = Color.Black;
                // The confirmation message appears only when the ConfirmWrite app setting is
                // exactly "Y".
                if (ConfigurationManager.AppSettings["ConfirmWrite"] == "Y")
                {
                    System.Windows.Forms.MessageBox.Show(txtReference.Name + " = " + txtReference.Text
                                        + " downloaded to Register# = " + tbList[txtReference.Name]);
                }
            }
            catch (System.Exception)
            {
                // The catch block handles parse errors, pattern failures and lookup failures
                // alike. When connected, it then restores the box from the device.
                System.Windows.Forms.MessageBox.Show(txtReference.Name + " value "
                    + txtReference.Text + " is not numeric.");
                if (devicePresent == "Y" && isConnected != false)
                {
                    ushort uintRegNo;
                    uintRegNo = this.tbList[txtReference.Name];
                    txtReference.Text = this.ReadOneRegister(uintRegNo, 1);
                    txtReference.ForeColor = Color.Black;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show( "No Device or Device not connected.");
                }
            }//...........End of Try......
            finally
            {
                lostFocusDone = "Y";
            }
        }

        // For Operator Settings tab Pulse Position... 
        private void radioButton_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton radioButton = (RadioButton)sender;

                // This branch does not test Checked, so it runs for a button being cleared as well
                // as for one being set.
                if (radioButton.Name.Contains("rbAnalogOut"))
                {
                    rbAnalogOut1.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                    rbAnalogOut2.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                    rbAnalogOut3.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                    rbAnalogOut4.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                    // This is regNo=4005 AnalogOut.
                    ushort uintRegNo = 4005;
                    String strRegType = regDef[uintRegNo];//Get Type of Data.
                    uint uintBytes = regTypes[strRegType];//Total number of bytes for this data type, uint variable.
                    Byte[] uintPDU = new Byte[uintBytes];//For datatype Byte

                    //Copy Array to PDU:
                    short intVal = Convert.ToInt16(radioButton.Name.Substring(radioButton.Name.Length - 1));
                    uintPDU = BitConverter.GetBytes(intVal);
                    Array.Reverse(uintPDU);//Modbus needs in this order.
                    //Write this data to the device.
                    if (devicePresent == "Y" && isConnected != false)
                    {
                        this.LanrovanWrite(uintRegNo, 1, uintPDU, Convert.ToString(intVal));
                        cmbAnalogOut.SelectedIndex = intVal - 1;
                    }
                    rbAnalogOut1.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                    rbAnalogOut2.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                    rbAnalogOut3.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                    rbAnalogOut4.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);

                }

                // This is regNo=4011-Output Mapping register..
                if (radioButton.Name.Contains("rbAlarmOut"))
                {
                    // Only the button that becomes checked acts. A button being cleared does
                    // nothing.
                    if (radioButton.Checked)
                    {
                        String strVal = string.Empty;
                        ushort uintRegNo = 4011;
                        String strRegType = regDef[uintRegNo];//Get Type of Data.
                        uint uintBytes = regTypes[strRegType];//Total number of bytes for this data type, uint variable.
                        Byte[] uintPDU = new Byte[uintBytes];//For datatype Byte
                        //Copy Array to PDU:
                        short intVal = Convert.ToInt16(radioButton.Name.Substring(radioButton.Name.Length - 1));
                        if (devicePresent == "Y" && isConnected != false)
                        {

                            rbAlarmOut5.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                            rbAlarmOut1.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                            rbAlarmOut0.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                            rbAlarmOut4.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                            rbAlarmOut2.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);


                            // Modes 0, 2 and 4 are written as they are and remembered in
                            // irbAlarmOutPrev. Mode 1 writes the remembered mode and rechecks its
                            // button, so with a remembered 4 it writes "4" and checks rbAlarmOut4.
                            // Mode 5 first records which of buttons 0, 4 or 2 is checked, then
                            // writes 5.
                            switch (intVal)
                            {
                                //None
                                case 0:
                                    rbAlarmOut0.Checked = true;
                                    strVal = "0";
                                    irbAlarmOutPrev = 0;
                                    break;
                                case 1:
                                    rbAlarmOut1.Checked = true;
                                    strVal = irbAlarmOutPrev.ToString();
                                    // A remembered value of 5, or any value not listed here,
                                    // leaves rbAlarmOut1 checked.
                                    switch (irbAlarmOutPrev)
                                    {
                                        case 0:
                                            rbAlarmOut0.Checked = true;
                                            break;
                                        case 1:
                                            rbAlarmOut1.Checked = true;
                                            break;
                                        case 2:
                                            rbAlarmOut2.Checked = true;
                                            break;
                                        case 4:
                                            rbAlarmOut4.Checked = true;
                                            break;
                                    }
                                    break;
                                case 2:
                                    rbAlarmOut2.Checked = true;
                                    strVal = "2";
                                    irbAlarmOutPrev = 2;
                                    break;
                                case 4:
                                    rbAlarmOut4.Checked = true;
                                    strVal = "4";
                                    irbAlarmOutPrev = 4;
                                    break;
                                case 5:
                                    //3-Way Valve control 
                                    if (rbAlarmOut0.Checked == true)
                                    {
                                        irbAlarmOutPrev = 0;
                                    }
                                    if (rbAlarmOut4.Checked == true)
                                    {
                                        irbAlarmOutPrev = 4;
                                    }
                                    if (rbAlarmOut2.Checked == true)
                                    {
                                        irbAlarmOutPrev = 2;
                                    }
                                    strVal = "5";
                                    break;

                            }
                            uintPDU = BitConverter.GetBytes(Convert.ToInt16(strVal));
                            Array.Reverse(uintPDU);//Modbus needs in this order.
                            this.LanrovanWrite(uintRegNo, 1, uintPDU, strVal);
                            // The combo index equals the mapping value, so "4" selects index 4.
                            cmbAlarmOut.SelectedIndex = Convert.ToInt16(strVal);
                            //Save previous state.
                            this.txtReg4011.Text = strVal;
                            txt4011PrevValue.Text = irbAlarmOutPrev.ToString();
                            rbAlarmOut5.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                            rbAlarmOut1.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                            rbAlarmOut0.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                            rbAlarmOut4.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                            rbAlarmOut2.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                        }
                    }
                    //If already checked.do nothing.
                }

                // ....Test Pulse <<<-- ---..................
                if (radioButton.Name.Contains("Pulse"))
                {   
                    // Test writes 2 to register 4000. Release writes sPulsePreviousValue, the
                    // value that register 4000 held when the tab was entered.
                    if (radioButton.Checked)
                    {
                        ushort uintRegNo = 4000;
                        String strRegType = regDef[uintRegNo];//Get Type of Data.
                        uint uintBytes = regTypes[strRegType];//Total number of bytes for this data type, uint variable.
                        Byte[] uintPDU = new Byte[uintBytes];//For datatype Byte
                        if (devicePresent == "Y" && isConnected != false)
                        {
                            rbTestPulse.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                            rbReleasePulse.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                            String strVal;
                            if (radioButton.Name == "rbTestPulse")
                            {
                                strVal = "2";
                                this.rbTestPulse.Checked = true;
                                this.txtReg4000.Text = "2";
                            }
                            else
                            {
                                strVal = sPulsePreviousValue;
                                this.rbReleasePulse.Checked = true;
                                this.txtReg4000.Text = sPulsePreviousValue;
                            }
                            rbTestPulse.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                            rbReleasePulse.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                            //Copy Array to PDU:
                            uintPDU = BitConverter.GetBytes(Convert.ToInt16(strVal));
                            Array.Reverse(uintPDU);//Modbus needs in this order.

                            //Write this data to the device.
                            this.LanrovanWrite(uintRegNo, 1, uintPDU, strVal);
                        }

                    }
                }

            }
        }

        #region  About SettingApp................................
        private void ButtonClearLog_Click(object sender, EventArgs e)
        {
            listBoxCommLog.Items.Clear();
            // The counter is reset together with the list.
            commLogCounter = 0;
        }

        #endregion

        private void cmdPrintConfig_Click(object sender, EventArgs e)
        {
            ReadFileNew();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            SaveConfigToFile();
        }

        /// <summary>
        /// Reads the whole configuration with "N" and "All" while events are disabled.
        /// </summary>
        private void cmdDeviceConfig_Click(object sender, EventArgs e)
        {
            if (DeviceConnected("Y") == false)
            {
                return;
            }
 
            //Read Configuration and show only changed values.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            DisableEvents();
            ReadConfiguration("N", "All"); //1=AllData (Not event but button press, hence False
            EnableEvents();
            Cursor.Current = Cursors.Default;
            // The Transfer button is enabled only once this read has returned.
            cmdTransfer.Enabled = true;//Enable Transfer Button only after reading configuration from device.
            
        }
        /// <summary>
        /// Runs on each tab change. Entering tab index 2 reads registers 4011 and 4000 and sets the
        /// radio buttons with their handlers detached, so no write happens. Leaving index 2 writes
        /// irbAlarmOutPrev to 4011 and sPulsePreviousValue to 4000. iTabPagePrev is updated at the
        /// end of every call, so the next call knows which page was left.
        /// </summary>
        private void SSTab1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
                //Where Alarm Output tab is selected... 4011 register..
            if(tabControl3.SelectedIndex == 2)
            {
               String dataStr = string.Empty;
               dataStr = this.ReadOneRegister(4011, 1); ;
               // A read that failed, or none when disconnected, returns ""; the tab index is
               // still recorded so the leave logic below stays consistent.
               if (dataStr == "" || dataStr.Contains("Error"))
               {
                   MessageBox.Show("Device is disconnected or not present.");
                   iTabPagePrev = (Int16)tabControl3.SelectedIndex;
                   return;
               }
               // A reply that is not empty and has no "Error" must parse as a 16-bit integer,
               // otherwise Convert throws here.
               Int16 settingOutF = Convert.ToInt16(dataStr);
               //no events
                rbAlarmOut5.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut1.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);

                // Any mapping other than 5 is shown as rbAlarmOut1, the restore-previous choice,
                // and kept as the mapping that leaving the page writes back.
                if (settingOutF != 5)
                {
                    rbAlarmOut1.Checked = true;
                    irbAlarmOutPrev = settingOutF;
                }
                else
                {
                    rbAlarmOut5.Checked = true;
                }
                rbAlarmOut5.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut1.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                //TestPulse--4000------------------------------------------------
                Int16 settingTestPulseF = Convert.ToInt16(this.ReadOneRegister(4000, 1));
                
                rbTestPulse.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                rbReleasePulse.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                
                // Any value other than 2 is kept in sPulsePreviousValue for Release to restore.
                // For example, a register value of 0 is kept as "0".
                if (settingTestPulseF != 2)
                {
                    rbReleasePulse.Checked = true;
                    sPulsePreviousValue = settingTestPulseF.ToString();
                }
                else
                {
                    rbTestPulse.Checked = true;
                }
                rbTestPulse.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                rbReleasePulse.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);

            }
            // Runs on the change that leaves the alarm output tab, including a direct move from
            // index 2 to another index.
            if (tabControl3.SelectedIndex != 2 && iTabPagePrev == 2) //Was in Alarm Output tab and 2nd time we landed here.
            {
                rbAlarmOut5.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut1.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut0.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut4.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut2.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                ////if previously None/Low Limit/In target state was captured and save them to irbAlarmOutPrev
                if (rbAlarmOut0.Checked == true)
                {
                    irbAlarmOutPrev = 0;
                }
                if (rbAlarmOut4.Checked == true)
                {
                    irbAlarmOutPrev = 4;
                }
                if (rbAlarmOut2.Checked == true)
                {
                    irbAlarmOutPrev = 2;
                }
                // The matching button is rechecked with handlers detached, and then rbAlarmOut1 is
                // checked regardless. The page therefore reopens showing the restore-previous
                // choice.
                switch (irbAlarmOutPrev)
                {
                    case 0:
                        rbAlarmOut0.Checked = true;
                        break;
                    case 1:
                        rbAlarmOut1.Checked = true;
                        break;
                    case 2:
                        rbAlarmOut2.Checked = true;
                        break;
                    case 4:
                        rbAlarmOut4.Checked = true;
                        break;
                    case 5:
                        rbAlarmOut1.Checked = true;
                        break;
                }
                rbAlarmOut1.Checked = true;

                _logPaused = false;
                ////Write back to device 3-Way valve and 0=None or Previous.......
                ushort uintRegNo = 4011;
                String strRegType = regDef[uintRegNo];//Get Type of Data.
                uint uintBytes = regTypes[strRegType];//Total number of bytes for this data type, uint variable.
                Byte[] uintPDU = new Byte[uintBytes];//For datatype Byte
                ////Copy Array to PDU:
                uintPDU = BitConverter.GetBytes( irbAlarmOutPrev);
                Array.Reverse(uintPDU);//Modbus needs in this order.
                this.LanrovanWrite(uintRegNo, 1, uintPDU,irbAlarmOutPrev.ToString());
                txtReg4011.Text = irbAlarmOutPrev.ToString();
                txt4011PrevValue.Text = irbAlarmOutPrev.ToString();
                //Restore Test Pulse
                uintRegNo = 4000;
                strRegType = regDef[uintRegNo];//Get Type of Data.
                uintBytes = regTypes[strRegType];//Total number of bytes for this data type, uint variable.
                uintPDU = new Byte[uintBytes];//For datatype Byte
                ////Copy Array to PDU:
                uintPDU = BitConverter.GetBytes(Convert.ToInt16(this.sPulsePreviousValue));
                Array.Reverse(uintPDU);//Modbus needs in this order.
                this.LanrovanWrite(uintRegNo, 1, uintPDU, sPulsePreviousValue);
                txtReg4000.Text = sPulsePreviousValue;
                rbTestPulse.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                rbReleasePulse.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
                // Release is checked with handlers detached, so showing it does not write register
                // 4000 a second time.
                this.rbReleasePulse.Checked = true;
                rbTestPulse.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                rbReleasePulse.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                ////Enable changes...............
                rbAlarmOut5.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut1.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut0.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut4.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
                rbAlarmOut2.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);


            }
            ////Ready to accept next one...........
            iTabPagePrev = (Int16)tabControl3.SelectedIndex;
            Cursor.Current = Cursors.Default;
        }
  
    }
}
