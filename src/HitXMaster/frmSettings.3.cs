using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using HitXLib;

namespace HitXMaster
{
    public partial class frmSettings
    {
        /// <summary>
        /// Fills the settings form from device registers. Scope picks the group read ("System",
        /// "Flow", "Outputs", "Process" or "All"), and Refresh "N" shows a confirmation message at
        /// the end. The progress bar runs from 1 to 5 with four steps.
        /// </summary>
        private void ReadConfiguration(string Refresh, string Scope)
        {
            string strResult = string.Empty;
            ProgressBar2.Minimum = 1;
            ProgressBar2.Maximum = 5;
            ProgressBar2.Value = 1;
            ProgressBar2.Step = 1;

            // Register 1006 is read first as a presence probe. A reply containing "Error" ends the
            // method before any field is touched, so the form keeps its earlier values.
            strResult = LanrovanRead(1006, 1); // First look for the Device.
            if (strResult.Contains("Error"))
            {
                if (isConnected)
                    MessageBox.Show("Device is not present.");

                else
                    MessageBox.Show("Device is not connected.");

                return;
            }

            if (Scope == "System" || Scope == "All")
            {
                //General Info
                txtSoftwareVer.Text = ReadOneRegister(1002, 1);
                SoftwareVersion = txtSoftwareVer.Text;

                //Date and Time
                ushort[] regArray = ReadU16(1200, 6);
                // The device stores the year as an offset from 2000, so a register value of 24
                // gives year 2024. A zero month or day, or any other out-of-range part, makes the
                // DateTime constructor throw.
                DateTime DtTime = new DateTime(regArray[0] + 2000, regArray[1], regArray[2], regArray[3], regArray[4], regArray[5]);

                //System Related
                txtIDNumber.Text = ReadOneRegister(1006, 1);
                txtIDNumber.ForeColor = Color.Black;
                // This block reads five registers starting at 1007. Only offsets 0, 1 and 4 are
                // used here: password, lock unit and sample time.
                regArray = ReadU16(1007, 5);
                txtPassword.Text = regArray[0].ToString();
                // The raw register value is used directly as the combo index, so it must be below
                // the item count or the assignment throws.
                cmbLockUnit.SelectedIndex = regArray[1];
                txtSampleTime.Text = regArray[4].ToString();
                txtPassword.ForeColor = Color.Black;
                cmbLockUnit.ForeColor = Color.Black;
                txtSampleTime.ForeColor = Color.Black;

                //ProgramSoftware part
                string tmp = ReadOneRegister(7011, 1);
                // The same total value fills both the set box and the read-only display.
                txtSetTotFlow.Text = tmp;
                txtReadTotal.Text = tmp;
                txtSetTotFlow.ForeColor = Color.Black;
            }
            ProgressBar2.PerformStep();

            if (Scope == "Flow" || Scope == "All")
            {
                //Programmable Beta Flow
                txtTurbineSN.Text = ReadOneRegister(1005, 1);
                txtTurbineSN.ForeColor = Color.Black;
                // LanrovanRead returns space-separated hex bytes. Once the spaces are removed,
                // each 16-bit register takes four hex characters, so a reply of "00 03 00 02"
                // becomes "00030002", giving FlowUnit 3 and TotalDec 2.
                strResult = LanrovanRead(2000, 2);
                strResult = strResult.Replace(" ", "");
                short FlowUnit = short.Parse(strResult.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                short TotalDec = short.Parse(strResult.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                cmbFLowUnits.SelectedIndex = FlowUnit;
                cmbTotalDec.SelectedIndex = TotalDec;
                cmbFLowUnits.ForeColor = Color.Black;
                cmbTotalDec.ForeColor = Color.Black;

                // Three registers are read from 2003. The third one, KFMethod, starts at hex
                // offset 8.
                strResult = LanrovanRead(2003, 3);
                strResult = strResult.Replace(" ", "");
                short RateTime = short.Parse(strResult.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                short RateDecimal = short.Parse(strResult.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                short KFMethod = short.Parse(strResult.Substring(8, 4), System.Globalization.NumberStyles.HexNumber);
                cmbRateTime.SelectedIndex = RateTime;
                cmbRateDecimal.SelectedIndex = RateDecimal;
                cmbKFMethod.SelectedIndex = KFMethod;
                cmbRateTime.ForeColor = Color.Black;
                cmbRateDecimal.ForeColor = Color.Black;
                cmbKFMethod.ForeColor = Color.Black;

                cmbKFactorDec.SelectedIndex = Convert.ToInt16(ReadOneRegister(2010, 1));
                cmbKFactorDec.ForeColor = Color.Black;

                txtAvgKFactor.Text = ReadOneRegister(2006, 1);    //"2006"
                txtAvgKFactorGal.Text = txtAvgKFactor.Text;



                //Programable K-Factor Table
                strResult = LanrovanRead(2007, 2);
                strResult = strResult.Replace(" ", "");

                short KFAdjust = short.Parse(strResult.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                short TableNbr = short.Parse(strResult.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                cmbTablePoints.Text = Convert.ToString(TableNbr);
                cmbTablePoints.ForeColor = Color.Black;
                // The progress step comes before the table read, so the bar advances even if that
                // read takes a while.
                ProgressBar2.PerformStep();
                ReadKFactorTable(TableNbr);


                string strFreq = string.Empty;
                string strKfact = string.Empty;

                // The average is read again after the table load, so the value used below comes
                // from the device rather than anything the table routines may have written.
                txtAvgKFactor.Text = ReadOneRegister(2006, 1);
                txtAvgKFactorGal.Text = txtAvgKFactor.Text;

                ConvertKFactorTable("", false, false);
                ConvertKFactorTable("", false);

                // iValLimit is the last row index. With 10 points it is 9, and the loop visits
                // rows 0 through 9.
                int iValLimit = Convert.ToInt16(cmbTablePoints.Text) - 1;
                int intRows = dataGridView1.Rows.Count;
                UInt16 i=0;
                float flFRQ = 0, fKFact = 0;

                // This check only guarantees rows >= iValLimit, so when Rows.Count equals
                // iValLimit the loop still reaches index iValLimit. Empty cells would make
                // Value.ToString() throw.
                if (intRows >= iValLimit)
                {
                    for (i = 0; i <= iValLimit; ++i)
                    {
                        strFreq = dataGridView1.Rows[i].Cells[1].Value.ToString();
                        strKfact = dataGridView1.Rows[i].Cells[2].Value.ToString();
                        // The grid cells are parsed with the invariant culture, so they must use
                        // '.' as the decimal separator whatever the PC locale is.
                        flFRQ = float.Parse(strFreq, System.Globalization.CultureInfo.InvariantCulture);
                        fKFact = float.Parse(strKfact, System.Globalization.CultureInfo.InvariantCulture);

                        switch (cmbKFactorDec.Text)
                        {
                            case "0": //0 decimals
                                // Frequency always gets three decimals. Only the K-factor follows
                                // the decimal setting, so 1234.5678 becomes "1235" with 0 decimals
                                // and "1234.568" with 3.
                                strFreq = string.Format("{0:0.000}", flFRQ);
                                strKfact = string.Format("{0:0.}", fKFact);
                                break;
                            case "1":
                                strFreq = string.Format("{0:0.000}", flFRQ);
                                strKfact = string.Format("{0:0.0}", fKFact);
                                break;
                            case "2":
                                strFreq = string.Format("{0:0.000}", flFRQ);
                                strKfact = string.Format("{0:0.00}", fKFact);
                                break;
                            case "3":
                                strFreq = string.Format("{0:0.000}", flFRQ);
                                strKfact = string.Format("{0:0.000}", fKFact);
                                break;
                            default:
                                strFreq = string.Format("{0:0.000}", flFRQ);
                                strKfact = string.Format("{0:0.000}", fKFact);
                                break;
                        }
                        dataGridView1.Rows[i].Cells[1].Value = strFreq;
                        dataGridView1.Rows[i].Cells[2].Value = strKfact;
                    }
                }

                ProgressBar2.PerformStep();
                // Convert.ToDecimal uses the current culture here, unlike the invariant parse used
                // for the table cells.
                decimal decAverage = Convert.ToDecimal(txtAvgKFactor.Text);

                switch (cmbKFactorDec.Text)
                {
                    case "0": //0 decimals
                        txtAvgKFactor.Text = string.Format("{0:0.}", decAverage);
                        break;
                    case "1":
                        txtAvgKFactor.Text = string.Format("{0:0.0}", decAverage);
                        break;
                    case "2":
                        txtAvgKFactor.Text = string.Format("{0:0.00}", decAverage);
                        break;
                    case "3":
                        txtAvgKFactor.Text = string.Format("{0:0.000}", decAverage);
                        break;
                    default:
                        txtAvgKFactor.Text = string.Format("{0:0.000}", decAverage);
                        break;
                }
            }

            if (Scope == "Outputs" || Scope == "All")
            {
                //Pulse Out
                strResult = LanrovanRead(4000, 1);
                strResult = strResult.Replace(" ", "");
                short PulseMode = short.Parse(strResult.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                // The radio handlers are detached while the boxes are set from device data, so the
                // programmatic Checked changes don't fire radioButton_CheckedChanged and write
                // back to the device.
                rbTestPulse.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbReleasePulse.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                txtReg4000.Text = PulseMode.ToString();
                switch (PulseMode)
                {
                    // Mode 0 also forces register 4003 (pulse scale) to 0 on the device. The byte
                    // buffer is sized from the register type but then replaced by a 4-byte Int32,
                    // reversed into big-endian order.
                    case 0:
                        string regname = regDef[4003];
                        UInt32 regtype = regTypes[regname];
                        byte[] nArray = new byte[regtype];

                        nArray = BitConverter.GetBytes(0);
                        Array.Reverse(nArray);
                        LanrovanWrite(4003, 1, nArray, "0");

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

                // Only mode 2 counts as test. The "previous value" saved for test is 0, so leaving
                // test mode restores a non-test value.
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
                short PulseFrequency = short.Parse(strResult.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                // The frequency combo handler is detached while the index is set. Register values
                // other than 200, 100, 50 or 4 leave the selection unchanged.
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
                short PulseVolume = Convert.ToInt16(ReadOneRegister(4003, 1));
                // Device values from 1 upward map to combo index value-1, and 0 maps to index 0,
                // so 0 and 1 both select the first item.
                if (PulseVolume == 0)
                    cmbPulseScale.SelectedIndex = PulseVolume;
                else
                    cmbPulseScale.SelectedIndex = PulseVolume - 1;
                txtReg4003.Text = PulseVolume.ToString();

                cmbPulseScale.SelectedIndexChanged += new System.EventHandler(cb_Changed);

                //Analog Out
                short AnalogSrc = Convert.ToInt16(ReadOneRegister(4005, 1));
                rbAnalogOut1.CheckedChanged -= new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut2.CheckedChanged -= new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut3.CheckedChanged -= new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut4.CheckedChanged -= new System.EventHandler(radioButton_CheckedChanged);

                // Analog sources 1 to 4 map to the four radio buttons. Any other value falls back
                // to "Rate" and writes 1 back to the device, but only when the device is present
                // and connected.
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
                        // An Int16 gives two bytes, which are reversed to big-endian before the
                        // write.
                        nArray = BitConverter.GetBytes(n16);
                        Array.Reverse(nArray);
                        if (devicePresent == "Y" && isConnected)
                        {
                            LanrovanWrite(regAddress, 1, nArray, n16.ToString());
                        }

                        break;



                }
                // AnalogSrc is always 1 to 4 at this point because of the default branch, so the
                // index falls in the range 0 to 3.
                cmbAnalogOut.SelectedIndex = AnalogSrc-1;
                rbAnalogOut1.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut2.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut3.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);
                rbAnalogOut4.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);


                txtAnalogLow.Text = ReadOneRegister(4007, 1);
                txtAnalogLow.ForeColor = Color.Black;
                txtAnalogHigh.Text = ReadOneRegister(4009, 1);
                txtAnalogHigh.ForeColor = Color.Black;

                //Alarm Out
                short AlarmOut = Convert.ToInt16(ReadOneRegister(4011, 1));
                rbAlarmOut5.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut1.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut0.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut4.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut2.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                // Alarm mode 5 checks rbAlarmOut5 and then immediately rbAlarmOut0, with 0 stored
                // as the previous value, so the form never stays in the test state after a read.
                // Values 1, 3 and anything else above 5 all select rbAlarmOut1.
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
                // This index comes from AnalogSrc, not AlarmOut.
                cmbAlarmOut.SelectedIndex = AnalogSrc;
                txtReg4011.Text = AlarmOut.ToString();
                txt4011PrevValue.Text = irbAlarmOutPrev.ToString();
                rbAlarmOut5.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut1.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut0.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut4.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
                rbAlarmOut2.CheckedChanged += new EventHandler(radioButton_CheckedChanged);

                strResult = ReadOneRegister(4012, 1);
                txtAlarmTotal.Text = strResult;
                txtAlarmTotal.ForeColor = Color.Black;

                strResult = ReadOneRegister(4014, 1);
                txtAlarmRate.Text = strResult;
                txtAlarmRate.ForeColor = Color.Black;

            }

            ProgressBar2.PerformStep();

            if (Scope == "Process" || Scope == "All")
            {
                strResult = ReadOneRegister(7011, 1);
                txtSetTotFlow.Text = strResult;
                txtSetTotFlow.ForeColor = Color.Black;
                //Rate Flow (Gallons) or (Cubic Feet).
                strResult = ReadOneRegister(7006, 1);
                tbFlowRatePM.Text = strResult;
                tbFlowRatePM.ForeColor = Color.Black;


            }
            ProgressBar2.PerformStep();

            // Any Refresh value other than "N" finishes silently.
            if (Refresh == "N")
            {
                MessageBox.Show("Configuration has been read from Device.");
            }
        }


        /// <summary>
        /// Formats each byte as two uppercase hex digits followed by a space, so {0x0A, 0xFF} gives
        /// "0A FF " with a trailing space. The capacity is three characters per byte.
        /// </summary>
        private string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            return sb.ToString().ToUpper() ;
        }


        /// <summary>
        /// Detaches the text box and combo handlers so the fields can be filled in code without
        /// triggering edits. Removing a handler that isn't attached does nothing, but every call to
        /// EnableEvents adds another copy, so calls must stay paired.
        /// </summary>
        private void DisableEvents()
        {
            txtSetTotFlow.KeyPress -= tb_KeyPress;
            txtSetTotFlow.LostFocus -= tb_LostFocus;
            txtSampleTime.KeyPress -= tb_KeyPress;
            txtSampleTime.LostFocus -= tb_LostFocus;
            txtPassword.KeyPress -= tb_KeyPress;
            txtPassword.LostFocus -= tb_LostFocus;
            txtIDNumber.KeyPress -= tb_KeyPress;
            txtIDNumber.LostFocus -= tb_LostFocus;
            txtAvgKFactor.KeyPress -= tb_KeyPress;
            txtAvgKFactor.LostFocus -= tb_LostFocus;
            txtTurbineSN.KeyPress -= tb_KeyPress;
            txtTurbineSN.LostFocus -= tb_LostFocus;
            txtAnalogHigh.KeyPress -= tb_KeyPress;
            txtAnalogHigh.LostFocus -= tb_LostFocus;
            txtAnalogLow.KeyPress -= tb_KeyPress;
            txtAnalogLow.LostFocus -= tb_LostFocus;

            cmbLockUnit.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbRateDecimal.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbKFMethod.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbKFactorDec.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbRateTime.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbTotalDec.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbFLowUnits.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbPulseScale.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbTablePoints.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbPulseFrequency.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
            cmbKFactorUnits.SelectedIndexChanged -= new System.EventHandler(cb_Changed);
        }
        /// <summary>
        /// Reattaches the handlers that DisableEvents removed. Calling this twice without a Disable
        /// in between makes each handler fire twice.
        /// </summary>
        private void EnableEvents()
        {
            txtSetTotFlow.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            txtSetTotFlow.LostFocus += new EventHandler(tb_LostFocus);
            txtSampleTime.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            txtSampleTime.LostFocus += new EventHandler(tb_LostFocus);
            txtPassword.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            txtPassword.LostFocus += new EventHandler(tb_LostFocus);
            txtIDNumber.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            txtIDNumber.LostFocus += new EventHandler(tb_LostFocus);
            txtAvgKFactor.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            txtAvgKFactor.LostFocus += new EventHandler(tb_LostFocus);
            txtTurbineSN.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            txtTurbineSN.LostFocus += new EventHandler(tb_LostFocus);
            txtAnalogHigh.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            txtAnalogHigh.LostFocus += new EventHandler(tb_LostFocus);
            txtAnalogLow.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            txtAnalogLow.LostFocus += new EventHandler(tb_LostFocus);

            cmbLockUnit.SelectedIndexChanged += new System.EventHandler(cb_Changed);
            cmbRateDecimal.SelectedIndexChanged += new System.EventHandler(cb_Changed);
            cmbKFMethod.SelectedIndexChanged += new System.EventHandler(cb_Changed);
            cmbKFactorDec.SelectedIndexChanged += new System.EventHandler(cb_Changed);
            cmbRateTime.SelectedIndexChanged += new System.EventHandler(cb_Changed);
            cmbTotalDec.SelectedIndexChanged += new System.EventHandler(cb_Changed);
            cmbFLowUnits.SelectedIndexChanged += new System.EventHandler(cb_Changed);
            cmbPulseScale.SelectedIndexChanged += new System.EventHandler(cb_Changed);
            cmbTablePoints.SelectedIndexChanged += new System.EventHandler(cb_Changed);
            cmbPulseFrequency.SelectedIndexChanged += new System.EventHandler(cb_Changed);

            cmbKFactorUnits.SelectedIndexChanged += new System.EventHandler(cb_Changed);
        }


        /// <summary>
        /// Opens a saved configuration text file and copies it into the form. Line i of the file is
        /// matched by position to control name template[i], and the K-factor table is read from
        /// fixed line offsets starting at kfIndex.
        /// </summary>
        private void LoadConfigFromFile()
        {
            string locLine;
            string fPath = string.Empty;
            string filePathName = savePath + "\\tmp\\ConfigFileLastPath.txt";
            StreamReader objSReader;
            // The last folder used is remembered in a tmp file. If that file is missing or empty,
            // the dialog opens in savePath.
            if (File.Exists(filePathName))
            {
                objSReader = new StreamReader(filePathName);
                if ((locLine = objSReader.ReadLine()) != null)
                {
                    fPath = locLine;
                }
                else
                {
                    fPath = savePath;
                }
                objSReader.Close();
            }
            else
            {
                fPath = savePath;               
            }

            OpenFileDialog objop = new OpenFileDialog();
            objop.Title = "Select file";
            objop.InitialDirectory = fPath;
            objop.Filter = "Text file|*.txt|All Files(*.*)|*.*";
            objop.FilterIndex = 1;
            objop.RestoreDirectory = true;

            string strID = string.Empty;

            if (objop.ShowDialog() == DialogResult.OK)
            {
                ProgressBar2.Minimum = 1;
                ProgressBar2.Maximum = 20;
                ProgressBar2.Value = 1;
                ProgressBar2.Step = 1;

                string saveFile = Path.GetFullPath(objop.FileName);
                fPath = System.IO.Path.GetDirectoryName(saveFile);
                // The folder is remembered before the file is checked, so even a rejected file
                // updates the last path used.
                System.IO.File.WriteAllText(@filePathName, fPath);

                string[] strIARR = template;
                string[] lines = System.IO.File.ReadAllLines(System.IO.Path.GetFullPath(objop.FileName), Encoding.UTF8);
                // Only the first line is checked for compatibility. A file with fewer lines than
                // the template throws inside the loop below.
                if (!lines[0].Contains("Software Ver."))
                {
                    MessageBox.Show("The requested file is not compatible with " +
                        "this version of Device Configuration.");
                    return;
                }
                for (int i = 0; i < strIARR.Length; i++)
                {
                    if (strIARR[i].Contains("txt"))
                    {
                        if (strIARR[i].Contains("txtComment"))
                        {
                            // Everything after the first '=' is the value, and a line with no '='
                            // keeps the whole line. Empty values leave the control unchanged.
                            // Comment text stores line breaks as " \n ".
                            strID = lines[i].Substring(lines[i].IndexOf("=") + 1).Trim();
                            if (strID.Length > 0)
                                this.Controls.Find(strIARR[i], true)[0].Text = strID.Replace(" \\n ", Environment.NewLine);
                        }
                        else
                        {
                            strID = lines[i].Substring(lines[i].IndexOf("=") + 1).Trim();
                            if (strID.Length > 0)
                            {
                                this.Controls.Find(strIARR[i], true)[0].Text = strID;
                                if (strIARR[i].Contains("txtAvgKFactor"))
                                {
                                    txtAvgKFactorGal.Text = strID;                                    
                                }
                            }
                        }
                    }
                    else
                    {
                        strID = lines[i].Substring(lines[i].IndexOf("=") + 1).Trim();
                        if (strID.Length > 0)
                        {
                            // Controls.Find(...)[0] throws if no control has the template name.
                            this.Controls.Find(strIARR[i], true)[0].Text = strID;
                            if (strIARR[i].Contains("cmbAnalogOut"))
                            {
                                // Setting the text alone doesn't update the radio buttons, so the
                                // matching button is checked here. Unknown strings leave the
                                // radios as they were.
                                switch (strID)
                                {
                                    case "rate":
                                        rbAnalogOut1.Checked = true;
                                        break;
                                    case "4mA":
                                        rbAnalogOut2.Checked = true;
                                        break;
                                    case "12mA":
                                        rbAnalogOut3.Checked = true;
                                        break;
                                    case "20mA":
                                        rbAnalogOut4.Checked = true;
                                        break;
                                }
                            }
                            if (strIARR[i].Contains("cmbAlarmOut"))
                            {
                                switch (strID)
                                {
                                    case "off":
                                        rbAlarmOut0.Checked = true;break;
                                    case "rate_low":rbAlarmOut1.Checked = true;break;
                                    case "rate_high":rbAlarmOut2.Checked = true;break;
                                    case "total":rbAlarmOut4.Checked = true;break;
                                    case "test": rbAlarmOut5.Checked = true;break;
                                }
                            }
                        }
                    }
                    ProgressBar2.PerformStep();
                }// End of for "for (int i = 0; i < strIARR.Length; i++)".

                // The point count comes from the value just loaded into cmbTablePoints, so the
                // table size follows the file.
                int intNumberofRows = Convert.ToInt16(cmbTablePoints.Text); //Expected quantity of rows in the file imported by the user.
                string strFreq = string.Empty;
                string strKfact = string.Empty;
                DataTable tblA = new DataTable("dataTable");
                tblA.Reset();
                tblA.Columns.Add(new DataColumn("Nbr"));
                tblA.Columns.Add(new DataColumn("Frequency"));
                tblA.Columns.Add(new DataColumn("KFactor"));
                tblA.AcceptChanges();
                for (int intIdx = 0; intIdx < intNumberofRows; intIdx++)
                {
                    strFreq = lines[kfIndex + intIdx].Substring(lines[kfIndex + intIdx].IndexOf("=") + 1).Trim(); //Frequency entries start at kfIndex
                    // The file holds 20 frequency lines followed by 20 K-factor lines, so point
                    // n's K-factor is 20 lines after its frequency. A point count above 20 would
                    // read K-factor lines as frequencies.
                    strKfact = lines[kfIndex + 20 + intIdx].Substring(lines[kfIndex + 20 + intIdx].IndexOf("=") + 1).Trim(); //K-factor entries start 20 lines after the frequencies

                    DataRow drA = tblA.NewRow();
                    drA[0] = (intIdx + 1).ToString(); //Character
                    drA[1] = strFreq.ToString(); //Character
                    drA[2] = strKfact.ToString(); //Character
                    tblA.Rows.Add(drA);
                    tblA.AcceptChanges();
                }
                dataGridView1.Columns[0].DataPropertyName = tblA.Columns[0].ColumnName;
                dataGridView1.Columns[1].DataPropertyName = tblA.Columns[1].ColumnName;
                dataGridView1.Columns[2].DataPropertyName = tblA.Columns[2].ColumnName;
                dataGridView1.DataSource = tblA;

                // dataGridView2 gets a separate copy, so later edits to one grid don't change the
                // other's table.
                dtKFactor = tblA.Copy();
                dataGridView2.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
                dataGridView2.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
                dataGridView2.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;
                dataGridView2.DataSource = dtKFactor;
                
                if (DeviceType == "0") //4300CE (TurboFlex)
                { dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/gal)"; }
                else //(DeviceType == "1")
                { dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/acf)"; }


                ConvertKFactorTable(cmbKFactorUnits.Text, false,true);
                MessageBox.Show("DevConfig Configuration was loaded from file successfully");
            }
        }
    }
}
