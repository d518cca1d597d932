/*
 * Sends the form's settings and K-factor table to a connected device. It also reads or writes one
 * register at a time for testing, saves the communication log, and exports the hourly, daily or
 * event log grid to a CSV file. Each register number is looked up in regDef to get a type name,
 * and regTypes maps that type name to a byte length. The bulk download and the test write pack
 * values with BitConverter and then reverse the bytes, so the highest byte goes first. Reads parse
 * the reply's hex text as a big-endian number and turn it back into a value through BitConverter.
 * All device calls except the Clear Total write first check that devicePresent is "Y" and
 * isConnected is true.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO.Ports;
using System.Globalization;
using System.Data.SqlClient;
using HitXCommon;
using HitXLib;


namespace HitXMaster
{
    public partial class frmSettings : System.Windows.Forms.Form
    {
        // Download all data to HxMIII device
        private void DownloadConfigToDevice()
        {
            // Nothing is written and events stay enabled unless the device flag is "Y" and the
            // link is up; otherwise only the closing message is shown.
            if (this.devicePresent == "Y" && this.isConnected)
            {
                Cursor current = Cursor.Current;
                // The wait cursor is shown while the registers are written.
                Cursor.Current = Cursors.WaitCursor;
                // Change handlers are turned off here; they are turned back on before the return
                // in the register loop and by the finally block around the table writes.
                DisableEvents();
                // cmbTablePoints holds how many table rows to send, and lastRow is the last
                // zero-based index, so 10 gives 9. Text that is not a number throws here, before
                // any write.
                int lastRow = Convert.ToInt16(this.cmbTablePoints.Text) - 1;
                int rowCount = dataGridView1.Rows.Count;
                string freqText = string.Empty;
                string kFactorText = string.Empty;
                // This is the first register of the K-factor table. Every X and Y address below is
                // an offset from it.
                ushort tableAddress = 2011;
                ushort pointAddress = 0;
                float frequency = 0.0f;
                float kFactor = 0.0f;
                short shortValue = 0;
                byte[] pointBytes = new byte[4];
                // tbList pairs a control name with its register number, and each pair is read by
                // position.
                for (int i = 0; i < this.tbList.Count; i++)
                {
                    string key = tbList.ElementAt(i).Key;
                    ushort register = tbList.ElementAt(i).Value;
                    // Registers 7005, 7006, 7007 and 7013 are never written by the bulk download, nor
                    // 9999 (K-factor units, no device register), nor the Process Monitor's copy of
                    // 7011, which Home's Total Flow writes. Every other register in tbList is
                    // written in the dictionary's order.
                    if (!(register == 7005 | register == 7006 | register == 7007 | register == 7013 | register == 9999 | key == "tbFlowTotalPM"))
                    {
                        // regDef gives the register's type name and regTypes gives its byte
                        // length. A register missing from either map throws here, outside the try
                        // below.
                        string regType = regDef[register];
                        string valueText = string.Empty;
                        uint typeLength = regTypes[regType];
                        // valueBytes starts as zero bytes of the type's length. A control that is
                        // neither a text box nor a combo, or a type name that no branch knows, is
                        // therefore sent as that many zero bytes.
                        byte[] valueBytes = new byte[typeLength];
                        // A text box is recognised by "txt" anywhere in its name or by a "tb"
                        // prefix.
                        if (key.Contains("txt") || key.StartsWith("tb"))
                        {
                            // The average goes to the device in pulses/gal, whatever unit is shown.
                            valueText = this.Controls.Find(key == "txtAvgKFactor" ? "txtAvgKFactorGal" : key, true)[0].Text;
                            // The pattern takes an optional sign, optional digits and an optional
                            // point before at least one digit. It accepts "-12.5" or ".5" but
                            // rejects "1.", "1e3" and an empty string.
                            System.Configuration.RegexStringValidator regexStringValidator = new System.Configuration.RegexStringValidator(@"^[-+]?[0-9]*\.?[0-9]+$");
                            try
                            {
                                // Validate throws on a mismatch, which lands in the catch below
                                // just as a failed conversion does.
                                regexStringValidator.Validate(valueText);
                                string s;
                                // The nested ifs choose the packing for the four known type names.
                                // Each branch converts with BitConverter and reverses the result,
                                // so on a little-endian host the most significant byte goes first.
                                if ((s = regType) != null)
                                {
                                    if (!(s == "U16"))
                                    {
                                        if (!(s == "U32"))
                                        {
                                            if (!(s == "FP32"))
                                            {
                                                if (s == "FP64")
                                                {
                                                    double dval = Convert.ToDouble(valueText);
                                                    valueBytes = BitConverter.GetBytes(dval);
                                                    Array.Reverse(valueBytes);
                                                }
                                            }
                                            else
                                            {
                                                // The text is parsed with the invariant culture, so
                                                // the decimal separator is always a point. For
                                                // example, 1.5 packs to the bytes 3F C0 00 00 after
                                                // the reverse.
                                                float floatValue = float.Parse(valueText, CultureInfo.InvariantCulture);
                                                valueBytes = BitConverter.GetBytes(floatValue);
                                                Array.Reverse(valueBytes);
                                            }
                                        }
                                        else
                                        {
                                            // Text outside the Int32 range throws
                                            // OverflowException into the catch below.
                                            int number = Convert.ToInt32(valueText);
                                            valueBytes = BitConverter.GetBytes(number);
                                            Array.Reverse(valueBytes);
                                        }
                                    }
                                    else
                                    {
                                        // U16 values are packed as a signed short, so 10 becomes
                                        // the bytes 00 0A. Text above 32767 overflows, and text
                                        // with a point, which the pattern allows, fails to
                                        // convert; both go to the catch.
                                        shortValue = Convert.ToInt16(valueText);
                                        valueBytes = BitConverter.GetBytes(shortValue);
                                        Array.Reverse(valueBytes);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Answering No abandons the whole download at this point, with the
                                // edits' handlers back. Answering Yes skips this register.
                                if (MessageBox.Show(key + " value " + valueText + " has invalid value. Would you like to Continue?", "Warning: " + ex.Message, MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    EnableEvents();
                                    return;
                                }
                                continue;
                            }
                        }
                        else if (key.Contains("cmb"))
                        {
                            valueText = this.Controls.Find(key, true)[0].Text;
                            ComboBox comboBox = (ComboBox)this.Controls.Find(key, true)[0];
                            // Table Points sends the number it shows, such as 10. Every other
                            // combo sends its item's Value, the device's code, as cb_Changed does.
                            shortValue = !(comboBox.Name == "cmbTablePoints") ? Convert.ToInt16(((Unit)comboBox.SelectedItem).Value) : Convert.ToInt16(valueText);
                            valueBytes = BitConverter.GetBytes(shortValue);
                            Array.Reverse(valueBytes);
                        }
                        // Each register is sent with a count of 1, together with the text its
                        // value came from.
                        if (this.devicePresent == "Y" && this.isConnected)
                            this.LanrovanWrite(register, 1, valueBytes, valueText);
                    }
                }
                // lastRow is Table Points minus one and the loop runs inclusive. With 10 points, rows
                // 0 to 9 are sent, so the grid needs at least 10 rows besides its new row.
                try
                {
                    if (rowCount - 1 > lastRow)
                    {
                        // If Table Points is 0, lastRow is -1 and this loop sends nothing.
                        for (ushort i = 0; i <= lastRow; ++i)
                        {
                            // Column 1 holds the frequency (X) and column 2 holds the K-factor
                            // (Y).
                            freqText = dataGridView1.Rows[i].Cells[1].Value.ToString();
                            kFactorText = dataGridView1.Rows[i].Cells[2].Value.ToString();
                            frequency = float.Parse(freqText, CultureInfo.InvariantCulture);
                            // The device takes pulses/gal whatever unit the grid shows.
                            kFactor = (float)(float.Parse(kFactorText, CultureInfo.InvariantCulture) * GetConversionFactor(DeviceType, cmbKFactorUnits.Text, true));
                            string s;
                            // cmbKFactorDec sets how many decimals the K-factor keeps before it is
                            // sent, while the frequency is always rounded to three decimals. Any
                            // other text leaves both strings as the grid's own text.
                            if ((s = this.cmbKFactorDec.Text) != null)
                            {
                                if (!(s == "0"))
                                {
                                    if (!(s == "1"))
                                    {
                                        if (!(s == "2"))
                                        {
                                            if (s == "3")
                                            {
                                                // Three decimals: a K-factor of 98.76543 becomes
                                                // "98.765".
                                                freqText = string.Format("{0:0.000}", frequency);
                                                kFactorText = string.Format("{0:0.000}", kFactor);
                                            }
                                        }
                                        else
                                        {
                                            freqText = string.Format("{0:0.000}", frequency);
                                            // Two decimals: 123.456 becomes "123.46".
                                            kFactorText = string.Format("{0:0.00}", kFactor);
                                        }
                                    }
                                    else
                                    {
                                        freqText = string.Format("{0:0.000}", frequency);
                                        // One decimal: 123.456 becomes "123.5".
                                        kFactorText = string.Format("{0:0.0}", kFactor);
                                    }
                                }
                                else
                                {
                                    freqText = string.Format("{0:0.000}", frequency);
                                    // "0." rounds to a whole number, so 12.6 is sent as "13".
                                    kFactorText = string.Format("{0:0.}", kFactor);
                                }
                            }
                            // The value written is the rounded one, parsed back from freqText, not
                            // the float read from the grid.
                            float frequencyValue = float.Parse(freqText, CultureInfo.InvariantCulture);
                            // This is big-endian packing as for the FP32 registers: 50 becomes 42
                            // 48 00 00.
                            pointBytes = BitConverter.GetBytes(frequencyValue);
                            Array.Reverse(pointBytes);
                            if (this.devicePresent == "Y" && this.isConnected)
                            {
                                // Each float occupies two 16-bit registers, hence the step of 2. X
                                // values take 2011, 2013 and so on, so row 3 goes to 2017; rows 12 and
                                // up follow the first 12 K-factors, row 12 at 2059 (as ReadKFactorTable).
                                pointAddress = (ushort)(tableAddress + i * 2 + (i < 12 ? 0 : 24));
                                this.LanrovanWrite(pointAddress, 1, pointBytes, freqText);
                            }
                            // The K-factor is also parsed back from its rounded, converted text
                            // before packing.
                            float kFactorValue = float.Parse(kFactorText, CultureInfo.InvariantCulture);
                            pointBytes = BitConverter.GetBytes(kFactorValue);
                            Array.Reverse(pointBytes);
                            if (this.devicePresent == "Y" && this.isConnected)
                            {
                                // Y values sit 24 registers after the X values, room for 12
                                // two-register entries. Row 3 goes to 2041, row 12 to 2075.
                                pointAddress = (ushort)(tableAddress + 24 + i * 2 + (i < 12 ? 0 : 16));
                                this.LanrovanWrite(pointAddress, 1, pointBytes, kFactorText);
                            }
                            else
                            {
                                // This is reached when the flag or connection is off at this
                                // point. The return passes through the finally block, so handlers
                                // come back but the success message is skipped.
                                MessageBox.Show("Device is not connected.");
                                return;
                            }
                        }
                    }
                    else
                        MessageBox.Show("K-Factor table has less rows than Table Points requires.");
                }
                catch (FormatException ex)
                {
                    // A table cell that is not a number, such as one emptied by Clear, stops the write here.
                    MessageBox.Show("K-Factor table has invalid value. " + ex.Message);
                    // This return skips the success message; the finally block still runs.
                    return;
                }
                finally
                {
                    // Events are re-enabled on every way out, the return for a lost connection included.
                    EnableEvents();
                }
                MessageBox.Show("All configuration data has been written to the device.");
            }
            else
                MessageBox.Show("Device is not present or disconnected.");
        }

        // Clear total flow to zero
        private void btnClearTotal_Click(object sender, EventArgs e)
        {
            // The box is set first and its text then converted, so the value sent is 0.0 and the
            // box shows what was written.
            this.txtSetTotFlow.Text = "0.0";
            double result = Convert.ToDouble(this.txtSetTotFlow.Text);
            // All eight bytes of a zero double are zero, so their order does not matter for this
            // value.
            byte[] vIn = BitConverter.GetBytes(result);
            LanrovanWrite(7011, 1, vIn, txtSetTotFlow.Text);
        }

        // Save Communication log
        // Uses SaveFileDialog to choose file to save
        private void btnSaveComLog_Click(object sender, EventArgs e)
        {
            // Lets the user pick a file, then writes the communication log to it with one list
            // item per line.
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            SaveFileDialog1.Title = "Enter file name";
            SaveFileDialog1.InitialDirectory = "c:\\";
            SaveFileDialog1.Filter = "Text file|*.txt|All Files(*.*)|*.*";
            SaveFileDialog1.FilterIndex = 1;
            SaveFileDialog1.RestoreDirectory = true;

            // Cancelling the dialog writes nothing.
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Get the full path from SaveFileDialog1.Filename
                string file = System.IO.Path.GetFullPath(SaveFileDialog1.FileName);

                // Now convert listBoxCommLog to array
                string[] lines = new string[listBoxCommLog.Items.Count];

                for (int i = 0; i < listBoxCommLog.Items.Count; ++i)
                {
                    object item = listBoxCommLog.Items[i];
                    // The text written for each line is the item's ToString.
                    lines[i] = item.ToString();
                }

                // File save
                System.IO.File.WriteAllLines(file, lines, System.Text.Encoding.UTF8);
            }
        }

        // Read data from HxMIII and display on Gui
        private void btnReadTst_Click(object sender, EventArgs e)
        {
            string responseStr = string.Empty;
            string hexStr1 = string.Empty;
            string hexStr2 = string.Empty;
            string hexStr3 = string.Empty;
            short DataWord = 0;
            int DataS32 = 0;
            long DataU64 = 0;
            byte[] bytes = new byte[8];
            // The register number and count come from the test boxes. Non-numeric text throws
            // here, and a register missing from regDef throws at the next lookup, before any read.
            ushort variable = Convert.ToUInt16(this.txtRegNoTst.Text);
            ushort count = Convert.ToUInt16(this.txtRegQtyTst.Text);
            string regType = this.regDef[variable];
            if (this.devicePresent == "Y" && this.isConnected)
            {
                // The reply is parsed below as hex digits that may be separated by spaces.
                // hexRequest is shown beside it in txtRequest.
                responseStr = this.LanrovanRead(variable, count);
                this.txtRequest.Text = this.hexRequest;
                this.txtResponse.Text = responseStr;
                // A multi-register read is decoded as a fixed layout of 40 hex digits once spaces
                // are removed. The layout is an 8-byte double, then a 4-byte float, then an 8-byte
                // double. A shorter response, or an error, is left as shown in txtResponse.
                if (Convert.ToInt16(count) > 1)
                {
                    // Spaces are removed so that the digit positions below are fixed.
                    responseStr = responseStr.Replace(" ", "");
                    if (responseStr.Length < 40)
                        return;
                    // Hex digits 0 to 15 are the first double, 16 to 23 the float and 24 to 39 the
                    // second double. Each slice is shown raw in its own box before it is decoded.
                    hexStr1 = responseStr.Substring(0, 16);
                    hexStr2 = responseStr.Substring(16, 8);
                    hexStr3 = responseStr.Substring(24, 16);
                    this.txtReg1Hex.Text = hexStr1;
                    this.txtReg2Hex.Text = hexStr2;
                    this.txtReg3Hex.Text = hexStr3;
                    // ulong.Parse reads the 16 digits as a big-endian number. On a little-endian
                    // host, GetBytes then gives the double's bytes in memory order, so
                    // 3FF0000000000000 shows as 1.000.
                    DataU64 = (long)ulong.Parse(hexStr1, NumberStyles.AllowHexSpecifier);
                    bytes = BitConverter.GetBytes(DataU64);
                    double value1 = BitConverter.ToDouble(bytes, 0);
                    this.txtValue1.Text = string.Format("{0:0.000}", value1);
                    // The 8 float digits are read as an int and reinterpreted as a float. For
                    // example, 3FC00000 gives 1.5, shown as 1.500, with up to six more digits when
                    // the value has them.
                    DataS32 = int.Parse(hexStr2, NumberStyles.HexNumber);
                    byte[] vIn = BitConverter.GetBytes(DataS32);
                    float value2 = BitConverter.ToSingle(vIn, 0);
                    this.txtValue2.Text = string.Format("{0:0.000######}", value2);
                    DataU64 = (long)ulong.Parse(hexStr3, NumberStyles.AllowHexSpecifier);
                    bytes = BitConverter.GetBytes(DataU64);
                    double value3 = BitConverter.ToDouble(bytes, 0);
                    this.txtValue3.Text = string.Format("{0:0.000}", value3);
                }
                else if (variable == 700 | variable == 701)
                {
                    // Registers 700 and 701 are shown as the raw reply text, without decoding.
                    this.txtValueTst.Text = responseStr;
                }
                else
                {
                    responseStr = responseStr.Replace(" ", "");
                    // A reply that is empty or contains "Error" leaves txtValueTst as it was.
                    if (responseStr.Contains("Error") | responseStr == "")
                        return;
                    string s;
                    if ((s = regType) != null)
                    {
                        if (!(s == "U16"))
                        {
                            if (!(s == "U32"))
                            {
                                if (!(s == "FP32"))
                                {
                                    if (s == "FP64")
                                    {
                                        // FP64 is decoded the same way as the first slice of a
                                        // multi-register read.
                                        DataU64 = (long)ulong.Parse(responseStr, NumberStyles.AllowHexSpecifier);
                                        bytes = BitConverter.GetBytes(DataU64);
                                        double doubleValue = BitConverter.ToDouble(bytes, 0);
                                        this.txtValueTst.Text = string.Format("{0:0.000}", doubleValue);
                                    }
                                }
                                else
                                {
                                    DataS32 = int.Parse(responseStr, NumberStyles.HexNumber);
                                    byte[] vIn = BitConverter.GetBytes(DataS32);
                                    float floatValue = BitConverter.ToSingle(vIn, 0);
                                    this.txtValueTst.Text = string.Format("{0:0.000######}", floatValue);
                                }
                            }
                            else
                            {
                                // U32 is read as a signed int, so 80000000 shows as -2147483648.
                                DataS32 = int.Parse(responseStr, NumberStyles.HexNumber);
                                this.txtValueTst.Text = DataS32.ToString();
                            }
                        }
                        else
                        {
                            // U16 uses only the first four hex digits, read as a signed short, so
                            // FFFF shows as -1.
                            DataWord = short.Parse(responseStr.Substring(0, 4), NumberStyles.HexNumber);
                            this.txtValueTst.Text = DataWord.ToString();
                        }
                    }
                    // The confirmation box appears only when the ConfirmRead app setting is "Y".
                    // The same setting also controls the write-test confirmation and the one in
                    // ReadOneRegister.
                    if (!(System.Configuration.ConfigurationManager.AppSettings["ConfirmRead"] == "Y"))
                        return;
                    MessageBox.Show("Value = " + this.txtValueTst.Text + " uploaded from Register# = " + this.txtRegNoTst.Text);
                }
            }
            else
                MessageBox.Show("Device is not present or disconnected.");
        }

        // Download value for one register to HxMIII
        private void btnWriteTst_Click(object sender, EventArgs e)
        {
            // The register's type and length are found as in the read test. The value text is then
            // packed by the same type rules as the bulk download.
            ushort variable = Convert.ToUInt16(this.txtRegNoTst.Text);
            string regType = this.regDef[variable];
            uint typeLength = this.regTypes[regType];
            // A type name that no branch matches leaves vIn as zero bytes of the type's length.
            byte[] vIn = new byte[typeLength];
            string s;
            if ((s = regType) != null)
            {
                if (!(s == "U16"))
                {
                    if (!(s == "U32"))
                    {
                        if (!(s == "FP32"))
                        {
                            if (s == "FP64")
                            {
                                double dval = Convert.ToDouble(this.txtValueTst.Text);
                                vIn = BitConverter.GetBytes(dval);
                                Array.Reverse(vIn);
                            }
                        }
                        else
                        {
                            // For example, 2.5 is sent as 40 20 00 00.
                            float floatValue = float.Parse(this.txtValueTst.Text, CultureInfo.InvariantCulture);
                            vIn = BitConverter.GetBytes(floatValue);
                            Array.Reverse(vIn);
                        }
                    }
                    else
                    {
                        int Val = Convert.ToInt32(this.txtValueTst.Text);
                        vIn = BitConverter.GetBytes(Val);
                        Array.Reverse(vIn);
                    }
                }
                else
                {
                    short Val = Convert.ToInt16(this.txtValueTst.Text);
                    vIn = BitConverter.GetBytes(Val);
                    Array.Reverse(vIn);
                }
            }

            // The value is only sent when the device is present and connected. Otherwise the user
            // is told so, and the colour reset and confirmation below are skipped.
            if (this.devicePresent == "Y" && this.isConnected)
            {
                LanrovanWrite(variable, 1, vIn, txtValueTst.Text);
                // After the write, the request text held in hexRequest is shown for inspection.
                this.txtRequest.Text = this.hexRequest;
            }
            else
            {
                MessageBox.Show("Device is not present or disconnected.");
                return;
            }
            this.txtValueTst.ForeColor = System.Drawing.Color.Black;
            // The same ConfirmRead switch decides whether a confirmation follows the write.
            if (!(System.Configuration.ConfigurationManager.AppSettings["ConfirmRead"] == "Y"))
                return;
            MessageBox.Show("Value = " + this.txtValueTst.Text + " downloaded to Register# = " + this.txtRegNoTst.Text);
        
        }

        // Read from HxmIII 1 value and return as string
        private string ReadOneRegister(ushort RegisterAddress, int HoldingRegCount)
        {
            // Decodes one register's reply into display text using the same type rules as the read
            // test. It returns "" for an empty or error reply, and also when the device is absent,
            // after showing a message.
            string responseStr = string.Empty;
            string resStr = string.Empty;
            short DataWord = 0;
            int DataS32 = 0;
            long DataU64 = 0L;
            byte[] bytes = new byte[8];
            // Convert.ToUInt16 throws OverflowException for a negative count or one above 65535.
            ushort count = Convert.ToUInt16(HoldingRegCount);
            string regType = this.regDef[RegisterAddress];
            if (this.devicePresent == "Y" && this.isConnected)
            {
                responseStr = this.LanrovanRead(RegisterAddress, count);
                if (RegisterAddress == 700 | RegisterAddress == 701)
                {
                    // For 700 and 701 the raw reply is returned, with any spaces still in it.
                    resStr = responseStr;
                }
                else
                {
                    responseStr = responseStr.Replace(" ", "");
                    if (responseStr == "" | responseStr.Contains("Error"))
                        return "";
                    string s;
                    if ((s = regType) != null)
                    {
                        if (!(s == "U16"))
                        {
                            if (!(s == "U32"))
                            {
                                if (!(s == "FP32"))
                                {
                                    if (s == "FP64")
                                    {
                                        // For example, the hex 4059000000000000 decodes to 100,
                                        // returned as "100.000".
                                        DataU64 = (long)ulong.Parse(responseStr, NumberStyles.AllowHexSpecifier);
                                        bytes = BitConverter.GetBytes(DataU64);
                                        double dValue = BitConverter.ToDouble(bytes, 0);
                                        resStr = string.Format("{0:0.000}", dValue);
                                    }
                                }
                                else
                                {
                                    DataS32 = int.Parse(responseStr, NumberStyles.HexNumber);
                                    byte[] vIn = BitConverter.GetBytes(DataS32);
                                    float dValue = BitConverter.ToSingle(vIn, 0);
                                    resStr = string.Format("{0:0.000######}", dValue);
                                }
                            }
                            else
                            {
                                DataS32 = int.Parse(responseStr, NumberStyles.HexNumber);
                                resStr = DataS32.ToString();
                            }
                        }
                        else
                        {
                            // As in the read test, only the first four hex digits count, so FFFF
                            // returns "-1".
                            DataWord = short.Parse(responseStr.Substring(0, 4), NumberStyles.HexNumber);
                            resStr = DataWord.ToString();
                        }
                    }
                    // If ConfirmRead is not "Y", the value is returned at once; otherwise a
                    // message box shows it first.
                    if (!(System.Configuration.ConfigurationManager.AppSettings["ConfirmRead"] == "Y"))
                        return resStr;
                    MessageBox.Show("Value = " + resStr + " uploaded from Register# = " + RegisterAddress.ToString());
                }
            }
            else
                MessageBox.Show("Device is not present or disconnected.");
            return resStr;
        }

        // Exports event, daily, and hourly logs to csv file
        // Uses SaveFileDailog to select file name and location
        private void fileSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string data;
            string dataLine = string.Empty;
            string filePath = string.Empty;
            string fileName = string.Empty;
            // The log type selects which grid is exported and which file stores the last folder
            // used for that log. The letter in fileName is what picks the grid later.
            switch (this.cmbLogType.Text)
            {
                case "Select Log":
                    MessageBox.Show("Log Type not Selected!");
                    // Nothing is exported until a log type is chosen, and the menu item's colour
                    // is set back to black.
                    this.markAsReadToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
                    return;
                case "Hourly Log":
                    fileName = "H";
                    filePath = this.savePath + "\\tmp\\HourlyLogLastPath.txt";
                    break;
                case "Daily Log":
                    fileName = "D";
                    filePath = this.savePath + "\\tmp\\DailyLogLastPath.txt";
                    break;
                case "Event Log":
                    fileName = "E";
                    filePath = this.savePath + "\\tmp\\EventLogLastPath.txt";
                    break;
            }
            // The remembered folder is the first line of that file. An empty or missing file falls
            // back to logPath, and File.Exists is false for an empty path.
            if (System.IO.File.Exists(filePath))
            {
                System.IO.StreamReader streamReader = new System.IO.StreamReader(filePath);
                string str;
                if ((str = streamReader.ReadLine()) != null)
                    dataLine = str;
                else
                    dataLine = this.logPath;
                streamReader.Close();
            }
            else
                dataLine = this.logPath;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Enter file name";
            saveFileDialog.InitialDirectory = dataLine;
            saveFileDialog.Filter = "Text file|*.csv|All Files(*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string FullPath = System.IO.Path.GetFullPath(saveFileDialog.FileName);
            // Only the folder is stored, so the next export of this log type opens its dialog
            // there.
            dataLine = System.IO.Path.GetDirectoryName(FullPath);
            System.IO.File.WriteAllText(filePath, dataLine);
            // The hourly and daily grids are read as five columns and the event grid as eight.
            // Each row becomes one line of cell texts joined by commas.
            if (fileName == "H" | fileName == "D")
            {
                if (fileName == "H")
                {
                    // The array has one slot per grid row. A row whose first cell is null keeps a
                    // null slot, which WriteAllLines writes as an empty line.
                    string[] strArray1 = new string[this.gvHourlyLog.RowCount];
                    string[] strArray2 = new string[5];
                    for (int index = 0; index < this.gvHourlyLog.RowCount; ++index)
                    {
                        if (this.gvHourlyLog.Rows[index].Cells[0].Value != null)
                        {
                            strArray2[0] = this.gvHourlyLog.Rows[index].Cells[0].Value.ToString();
                            strArray2[1] = this.gvHourlyLog.Rows[index].Cells[1].Value.ToString();
                            strArray2[2] = this.gvHourlyLog.Rows[index].Cells[2].Value.ToString();
                            strArray2[3] = this.gvHourlyLog.Rows[index].Cells[3].Value.ToString();
                            strArray2[4] = this.gvHourlyLog.Rows[index].Cells[4].Value.ToString();
                            data = strArray2[0] + "," + strArray2[1] + "," + strArray2[2] + "," + strArray2[3] + "," + strArray2[4];
                            strArray1[index] = data;
                        }
                    }
                    // WriteAllLines replaces any file already at that path, and Encoding.UTF8 puts
                    // a byte-order mark at its start.
                    System.IO.File.WriteAllLines(FullPath, strArray1, Encoding.UTF8);
                }
                // The hourly export ends here, and the daily export, having skipped the hourly
                // block, continues below.
                if (!(fileName == "D"))
                    return;
                // The daily grid is exported the same way, one line per row, with null slots for
                // rows whose first cell is empty.
                string[] strArray3 = new string[this.gvDailyLog.RowCount];
                string[] strArray4 = new string[5];
                for (int index = 0; index < this.gvDailyLog.RowCount; ++index)
                {
                    if (this.gvDailyLog.Rows[index].Cells[0].Value != null)
                    {
                        strArray4[0] = this.gvDailyLog.Rows[index].Cells[0].Value.ToString();
                        strArray4[1] = this.gvDailyLog.Rows[index].Cells[1].Value.ToString();
                        strArray4[2] = this.gvDailyLog.Rows[index].Cells[2].Value.ToString();
                        strArray4[3] = this.gvDailyLog.Rows[index].Cells[3].Value.ToString();
                        strArray4[4] = this.gvDailyLog.Rows[index].Cells[4].Value.ToString();
                        data = strArray4[0] + "," + strArray4[1] + "," + strArray4[2] + "," + strArray4[3] + "," + strArray4[4];
                        strArray3[index] = data;
                    }
                }
                System.IO.File.WriteAllLines(FullPath, strArray3, Encoding.UTF8);
            }
            else
            {
                // Event rows are joined from eight cells in the same way, with null first cells
                // giving empty lines.
                string[] strArray1 = new string[this.gvEvents.RowCount];
                string[] strArray2 = new string[8];
                for (int index = 0; index < this.gvEvents.RowCount; ++index)
                {
                    if (this.gvEvents.Rows[index].Cells[0].Value != null)
                    {
                        strArray2[0] = this.gvEvents.Rows[index].Cells[0].Value.ToString();
                        strArray2[1] = this.gvEvents.Rows[index].Cells[1].Value.ToString();
                        strArray2[2] = this.gvEvents.Rows[index].Cells[2].Value.ToString();
                        strArray2[3] = this.gvEvents.Rows[index].Cells[3].Value.ToString();
                        strArray2[4] = this.gvEvents.Rows[index].Cells[4].Value.ToString();
                        strArray2[5] = this.gvEvents.Rows[index].Cells[5].Value.ToString();
                        strArray2[6] = this.gvEvents.Rows[index].Cells[6].Value.ToString();
                        strArray2[7] = this.gvEvents.Rows[index].Cells[7].Value.ToString();
                        data = strArray2[0] + "," + strArray2[1] + "," + strArray2[2] + "," + strArray2[3] + "," + strArray2[4] + "," + strArray2[5] + "," + strArray2[6] + "," + strArray2[7];
                        strArray1[index] = data;
                    }
                }
                System.IO.File.WriteAllLines(FullPath, strArray1, Encoding.UTF8);
            }
        }
    }
}
