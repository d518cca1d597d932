/*
 * Manages the Z table tab of the settings form, a grid (dataGridView3) whose column 0 holds
 * temperatures and whose remaining column headers hold pressures. The table is saved to and loaded
 * from space-separated text files, and the folder last used is kept in ConfigFileLastPath.txt
 * under savePath\tmp. It is sent to the device with LanrovanWrite on registers 9000 to 9007 in a
 * fixed order: counts, steps, start values, then one write per row and an end flag. It is read
 * back with ReadOneRegister and LanrovanRead. Smaller helpers show logged register values in
 * readable form, fill the slave ID list, and apply reference-condition presets.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;

namespace HitXMaster
{
    public partial class frmSettings
    {

        /// <summary>
        /// Converts a register's old and new values into display text for txtHexConverted and
        /// txtHexConvertedNew. If the regLimit entry is a comma-separated list whose first item has
        /// '=' after its first character, the values are used as indices into that list. Otherwise
        /// the regDef type string picks a numeric conversion.
        /// </summary>
        private void EventLogValues(ushort uintRegNo, string hexOldValue, string hexNewValue, float fOldValue, float fNewValue)
        {
            // look up update message from the registerlimits table
            string tmpString = regLimit[Convert.ToUInt16(uintRegNo)];
            // Each item is expected to look like "N=Text", with item N at position N, so a value
            // can select its own label.
            string[] values = tmpString.Split(',');
            // Only slots 6 and 7 are ever filled, holding the old and the new text.
            string[] convertedValues = new string[8];
            int x = 0;
            long ly;
            byte[] result;

            // create message from values to be logged
            if ((values.Length > 1) && (values[0].IndexOf("=") > 0))
            {
                try
                {
                    // Convert.ToInt16 rounds the float to the nearest whole number, with halves
                    // going to even. After Trim, an index below 10 has a one-digit prefix plus '='
                    // to drop, so "3=Open" becomes "Open". From 10 upward the prefix is three
                    // characters, so "12=Closed" becomes "Closed".
                    if (Convert.ToInt16(fOldValue) < 10)
                        convertedValues[6] = values[Convert.ToInt16(fOldValue)].Trim().Substring(2);
                    else
                        convertedValues[6] = values[Convert.ToInt16(fOldValue)].Trim().Substring(3);

                    if (Convert.ToInt16(fNewValue) < 10)
                        convertedValues[7] = values[Convert.ToInt16(fNewValue)].Trim().Substring(2);
                    else
                        convertedValues[7] = values[Convert.ToInt16(fNewValue)].Trim().Substring(3);
                }
                catch (Exception ex)
                {
                    // An index past the list or an item too short for Substring ends up here. The
                    // register is logged and the raw index is shown followed by " Error".
                    AppendLog("RegNo=" + uintRegNo + " " + ex.Message);
                    convertedValues[6] = Convert.ToInt16(fOldValue) + " Error";
                    convertedValues[7] = Convert.ToInt16(fNewValue) + " Error";
                }

            }
            else
            {
                // A type other than the four handled here leaves both slots null.
                string tmpType = regDef[uintRegNo];
                switch (tmpType)
                {
                    case "U16":
                        // The float is rounded to an unsigned integer. A negative value or one
                        // above the type's range throws OverflowException, which nothing here
                        // catches.
                        convertedValues[6] = Convert.ToUInt16(fOldValue).ToString();
                        convertedValues[7] = Convert.ToUInt16(fNewValue).ToString();
                        break;
                    case "U32":
                        convertedValues[6] = Convert.ToUInt32(fOldValue).ToString();
                        convertedValues[7] = Convert.ToUInt32(fNewValue).ToString();
                        break;
                    case "FP32":
                        // FP32 ignores the float arguments and reinterprets the hex text's bits.
                        // For example, "3F800000" becomes 0x3F800000, GetBytes and ToSingle turn
                        // it into 1.0, and it is shown as "1.000". Eight-digit values with the
                        // high bit set parse as negative ints, so "BF800000" gives -1.0. The
                        // format shows at least three and at most nine decimals.
                        x = int.Parse(hexOldValue, NumberStyles.HexNumber);
                        result = BitConverter.GetBytes(x);
                        fOldValue = BitConverter.ToSingle(result, 0);
                        convertedValues[6] = String.Format("{0:0.000######}", fOldValue);

                        x = int.Parse(hexNewValue, NumberStyles.HexNumber);
                        result = BitConverter.GetBytes(x);
                        fNewValue = BitConverter.ToSingle(result, 0);
                        convertedValues[7] = String.Format("{0:0.000######}", fNewValue);
                        break;
                    case "FP64":
                        // FP64 works the same way with 16 hex digits and a double. For example,
                        // "3FF0000000000000" is shown as "1.000".
                        ly = long.Parse(hexOldValue, NumberStyles.AllowHexSpecifier);
                        byte[] res = new byte[8];
                        res = BitConverter.GetBytes(ly);
                        convertedValues[6] = String.Format("{0:0.000}", BitConverter.ToDouble(res, 0));

                        ly = long.Parse(hexNewValue, NumberStyles.AllowHexSpecifier);
                        res = BitConverter.GetBytes(ly);
                        convertedValues[7] = String.Format("{0:0.000}", BitConverter.ToDouble(res, 0));
                        break;
                }
            }

            txtHexConverted.Text = convertedValues[6];
            txtHexConvertedNew.Text = convertedValues[7];

        }

        /// <summary>
        /// Lets the conversion be tried from the form. Each hex box is stripped of spaces and
        /// parsed as a long, and ToSingle reads its lowest four bytes. For example, "3F 80 00 00"
        /// gives 1.0, and for 16 digits only the last eight count. Blank or non-hex text throws
        /// FormatException, which is not caught here.
        /// </summary>
        private void btnTestEventLog_Click(object sender, EventArgs e)
        {
            string tmpHexOldValue = txtHex.Text;
            string tmpHexNewValue = txtHexNew.Text;
            long lo = 0;
            byte[] result = new byte[8];
            // remove space
            tmpHexOldValue = tmpHexOldValue.Replace(" ", "");
            lo = long.Parse(tmpHexOldValue, NumberStyles.AllowHexSpecifier);
            result = BitConverter.GetBytes(lo);
            float tmpFOldValue = BitConverter.ToSingle(result, 0);
            tmpHexNewValue = tmpHexNewValue.Replace(" ", "");
            lo = long.Parse(tmpHexNewValue, NumberStyles.AllowHexSpecifier);
            result = BitConverter.GetBytes(lo);
            float tmpFNewValue = BitConverter.ToSingle(result, 0);

            // The space-free hex strings are passed along too, so the FP32 and FP64 branches
            // decode from the hex rather than from the floats.
            EventLogValues(Convert.ToUInt16(txtRegNoTst.Text), tmpHexOldValue, tmpHexNewValue, tmpFOldValue, tmpFNewValue);
        }

        /// <summary>
        /// Commas are removed and the text is split on single spaces, so "1, 5, 7" gives "1", "5"
        /// and "7". Doubled spaces produce empty entries.
        /// </summary>
        private void btnParseDevices_Click(object sender, EventArgs e)
        {
            // remove commas
            string tmpStr = txtFoundDevices.Text.Replace(",", "");
            string[] tmpIDs = tmpStr.Split(' ');

            // Both handlers are detached so that clearing and refilling the list does not copy
            // intermediate text into textBoxSlaveID. They are attached again at the end.
            this.cmbSlaveID.TextChanged -= new System.EventHandler(this.cmbSlaveID_TextChanged);
            this.cmbSlaveID.SelectedIndexChanged -= new System.EventHandler(this.cmbSlaveID_SelectedIndexChanged);
            cmbSlaveID.Items.Clear();
            foreach (string str in tmpIDs)
            {
                cmbSlaveID.Items.Add(str);
            }
            // Split always yields at least one element, so the list is never empty here. The
            // braced block below runs in every case because it is not part of this if.
            if (cmbSlaveID.Items.Count > 0)
                cmbSlaveID.SelectedIndex = 0;
            {
                // Empty input splits into one empty string, which is replaced by the default ID
                // "1". textBoxSlaveID is set directly because the handlers are detached. With
                // several IDs, FindString selects the first item that starts with the current
                // SlaveId, so 1 can match "12". It returns -1, clearing the selection, when
                // nothing matches.
                if (cmbSlaveID.Items.Count == 1)
                {
                    var item1 = cmbSlaveID.Items[0].ToString();
                    System.Windows.Forms.MessageBox.Show("item1 = " + item1);
                    if (item1 == "")
                    {
                        cmbSlaveID.Items.Clear();
                        cmbSlaveID.Items.Add("1");
                        textBoxSlaveID.Text = "1";
                        cmbSlaveID.SelectedIndex = 0;
                    } 
                }
                else
                    cmbSlaveID.SelectedIndex = cmbSlaveID.FindString(SlaveId.ToString());
                this.cmbSlaveID.TextChanged += new System.EventHandler(this.cmbSlaveID_TextChanged);
                this.cmbSlaveID.SelectedIndexChanged += new System.EventHandler(this.cmbSlaveID_SelectedIndexChanged);
            }
        }


        private void btnLoadZTable_Click(object sender, EventArgs e)
        {
            LoadZTableFromFile();
        }

        /// <summary>
        /// When pageRefresh is "Y", the process configuration is reread before the tab is shown.
        /// Only the Z table menu item is then made bold.
        /// </summary>
        private void zTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // refresh parameters first
            if (pageRefresh == "Y")
                RefreshConfiguration("Process");

            tabControl2.SelectedTab = tabControl2.TabPages["tabZTable"];
            configurationToolStripMenuItem.Font = new System.Drawing.Font(configurationToolStripMenuItem.Font, FontStyle.Regular);
            processMonitorToolStripMenuItem.Font = new System.Drawing.Font(processMonitorToolStripMenuItem.Font, FontStyle.Regular);
            comPortToolStripMenuItem.Font = new System.Drawing.Font(comPortToolStripMenuItem.Font, FontStyle.Regular);
            logsToolStripMenuItem.Font = new System.Drawing.Font(logsToolStripMenuItem.Font, FontStyle.Regular);
            adminToolStripMenuItem.Font = new System.Drawing.Font(adminToolStripMenuItem.Font, FontStyle.Regular);
            testToolStripMenuItem.Font = new System.Drawing.Font(testToolStripMenuItem.Font, FontStyle.Regular);
            zTableToolStripMenuItem.Font = new System.Drawing.Font(zTableToolStripMenuItem.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Setting StopOnZTableDownloadFailure to "Y" makes each step abort once the shared
        /// ZTableDownloadFailure flag reads "Y". With any other value the download carries on past
        /// failures.
        /// </summary>
        private void btnDownloadZTable_Click(object sender, EventArgs e)
        {
            // confirm abort option
            string tmpAbort = ConfigurationManager.AppSettings["StopOnZTableDownloadFailure"];

            // The column count excludes the temperature column 0. For example, a Temp column plus
            // 10 pressure columns gives uintColumns 10 and a 40-byte row buffer. The row count is
            // one less than the grid reports.
            ushort uintRows = (ushort)(dataGridView3.RowCount - 1);
            ushort uintColumns = (ushort)(dataGridView3.ColumnCount - 1);
            float tmpConv = 0;
            int numBytes = (4 * uintColumns);
            byte[] regnoBytes = new byte[2];
            byte[] singlePrecision = new byte[4];
            byte[] dataBytes = new byte[numBytes];
            byte[] regBytes = new byte[4];

            // setting rows count
            regnoBytes = BitConverter.GetBytes(uintRows);
            // Reversing the little-endian bytes sends the count high byte first. For example, 25
            // goes from {0x19, 0x00} to {0x00, 0x19}.
            Array.Reverse(regnoBytes);
            LanrovanWrite(9000, 1, regnoBytes, uintRows.ToString());
            if ((tmpAbort == "Y") && (ZTableDownloadFailure == "Y"))
            {
                System.Windows.Forms.MessageBox.Show("Z Table Download failed!");
                return;
            }
            // setting columns count
            regnoBytes = BitConverter.GetBytes(uintColumns);
            Array.Reverse(regnoBytes);
            LanrovanWrite(9001, 1, regnoBytes, uintColumns.ToString());
            if ((tmpAbort == "Y") && (ZTableDownloadFailure == "Y"))
            {
                System.Windows.Forms.MessageBox.Show("Z Table Download failed!");
                return;
            }

            // setting Temp Step
            tmpConv = float.Parse(txtTempStep.Text, CultureInfo.InvariantCulture);
            // The steps are parsed with the invariant culture, so the text boxes must use '.' as
            // the decimal point.
            singlePrecision = BitConverter.GetBytes(tmpConv);
            Array.Reverse(singlePrecision);
            LanrovanWrite(9002, 1, singlePrecision, txtTempStep.Text);
            if ((tmpAbort == "Y") && (ZTableDownloadFailure == "Y"))
            {
                System.Windows.Forms.MessageBox.Show("Z Table Download failed!");
                return;
            }

            // setting Pres Step
            tmpConv = float.Parse(txtPresStep.Text, CultureInfo.InvariantCulture);
            singlePrecision = BitConverter.GetBytes(tmpConv);
            Array.Reverse(singlePrecision);
            LanrovanWrite(9003, 1, singlePrecision, txtPresStep.Text);
            if ((tmpAbort == "Y") && (ZTableDownloadFailure == "Y"))
            {
                System.Windows.Forms.MessageBox.Show("Z Table Download failed!");
                return;
            }

            // setting Start of Temp
            tmpConv = float.Parse(dataGridView3.Rows[0].Cells[0].Value.ToString(), CultureInfo.InvariantCulture);
            // The start temperature is the first cell of the first row, the value that upload and
            // load place in column 0.
            singlePrecision = BitConverter.GetBytes(tmpConv);
            Array.Reverse(singlePrecision);
            LanrovanWrite(9004, 1, singlePrecision, dataGridView3.Rows[0].Cells[0].Value.ToString());
            if ((tmpAbort == "Y") && (ZTableDownloadFailure == "Y"))
            {
                System.Windows.Forms.MessageBox.Show("Z Table Download failed!");
                return;
            }

            // setting Start of Pressure
            tmpConv = float.Parse(dataGridView3.Columns[1].HeaderText.ToString(), CultureInfo.InvariantCulture);
            // The start pressure is taken from the header text of column 1, so headers must stay
            // numeric as upload and load create them.
            singlePrecision = BitConverter.GetBytes(tmpConv);
            Array.Reverse(singlePrecision);
            LanrovanWrite(9005, 1, singlePrecision, dataGridView3.Columns[1].HeaderText.ToString());

            if ((tmpAbort == "Y") && (ZTableDownloadFailure == "Y"))
            {
                System.Windows.Forms.MessageBox.Show("Z Table Download failed!");
                return;
            }
            // Answering No here leaves registers 9000 to 9005 written but sends no rows and no end
            // flag.
            DialogResult dialogResult = MessageBox.Show("Continue sending data rows?", "HIT-4G", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.No)
            {
                return;
            }

            // sending rows
            for (int i = 0; i < uintRows; i++)
            {
                // Each row packs columns 1 to uintColumns as four big-endian bytes apiece at
                // offset (j-1)*4. Because y is a multiple of 4, k % 4 walks 0 to 3. For example,
                // j=3 gives y=8, and bytes 8 to 11 receive singlePrecision[0..3]. The buffer is
                // reused and fully overwritten for every row.
                for (int j = 1; j <= uintColumns; j++)
                {
                    tmpConv = float.Parse(dataGridView3.Rows[i].Cells[j].Value.ToString(), CultureInfo.InvariantCulture);
                    singlePrecision = BitConverter.GetBytes(tmpConv);
                    Array.Reverse(singlePrecision);

                    int y = (j - 1) * 4;
                    for (int k = y; k < y + 4; k++)
                    {
                        int reverse = k % 4;
                        dataBytes[k] = singlePrecision[reverse];
                    }
                }
                // Rows are numbered from 1 in the write, matching the numbering that the upload
                // reads back with LanrovanRead.
                LanrovanWrite(9006, i + 1, dataBytes, "Row#=" + i);
                if ((tmpAbort == "Y") && (ZTableDownloadFailure == "Y"))
                {
                    System.Windows.Forms.MessageBox.Show("Z Table Download failed!");
                    return;
                }
            }
            // send end download flag
            LanrovanWrite(9007, 1, regBytes, "Reg#= 9007");
            if ((tmpAbort == "Y") && (ZTableDownloadFailure == "Y"))
            {
                // As the last step, a failure here only shows the message.
                System.Windows.Forms.MessageBox.Show("Z Table Download failed!");
            }
        }

        /// <summary>
        /// Writes the grid to a text file in the layout that LoadZTableFromFile reads. The dialog
        /// opens in the remembered folder, or in savePath when the path file is missing or empty.
        /// </summary>
        private void btnSaveZTable_Click(object sender, EventArgs e)
        {
            string tmpStr;
            string savePathFile = String.Empty;
            string path = savePath + @"\tmp\ConfigFileLastPath.txt";

            // if this does not exist set to default
            if (File.Exists(path))
            {
                using (StreamReader filepath = new StreamReader(path))
                {
                    if ((tmpStr = filepath.ReadLine()) != null)
                        savePathFile = tmpStr;
                    else
                        savePathFile = savePath;
                    filepath.Close();
                }
            }
            else
                savePathFile = savePath;

            System.Windows.Forms.SaveFileDialog savefiledialog1 = new System.Windows.Forms.SaveFileDialog();
            savefiledialog1.Title = "Enter file name";
            savefiledialog1.InitialDirectory = savePathFile;
            savefiledialog1.Filter = "Text file|*.txt" + "|" + "All Files(*.*)|*.*";
            savefiledialog1.FilterIndex = 1;
            savefiledialog1.RestoreDirectory = true;

            if (savefiledialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = Path.GetFullPath(savefiledialog1.FileName);
                savePathFile = Path.GetDirectoryName(fileName);

                // The folder is stored before the table is written, so it is remembered even if
                // writing fails.
                File.WriteAllText(path, savePathFile); // store the path for next time

                // The cast assumes the grid is bound to a DataTable, as both LoadZTableFromFile
                // and the upload set it.
                DataTable dtAll = (DataTable)dataGridView3.DataSource;

                int iCol = 0;
                // The writer is closed however the writing ends.
                using (StreamWriter sw = new StreamWriter(fileName, false))
                {
                    sw.Write("Saved from HIT-4G");
                    sw.WriteLine();
                    sw.Write("Composition: " + txtComposition.Text);
                    sw.WriteLine();
                    // Names are joined by single spaces with no trailing space, so Split(' ') on
                    // reload yields exactly one field per column. A name or value containing a
                    // space would split into extra fields.
                    for (iCol = 0; iCol < dtAll.Columns.Count - 1; iCol++)
                    {
                        sw.Write(dtAll.Columns[iCol].ColumnName + " ");
                    }
                    sw.Write(dtAll.Columns[iCol].ColumnName);
                    sw.WriteLine();
                    foreach (DataRow dr in dtAll.Rows)
                    {
                        object[] arr = dr.ItemArray;
                        // Row values follow the same single-space rule, written with each object's
                        // ToString.
                        for (iCol = 0; iCol < arr.Length - 1; iCol++)
                        {
                            sw.Write(arr[iCol] + " ");
                        }
                        sw.Write(arr[iCol].ToString());
                        sw.WriteLine();
                    }
                }
            }
        }

        /// <summary>
        /// Reads a Z table file as btnSaveZTable_Click writes it: a title line, the composition,
        /// the column names, then one line per row, fields separated by single spaces.
        /// </summary>
        private void LoadZTableFromFile()
        {
            string tmpStr;
            string loadPathFile = String.Empty;
            string path = savePath + @"\tmp\ConfigFileLastPath.txt";

            // This reads the same remembered-folder file as saving, with the same fallback to
            // savePath.
            if (File.Exists(path))
            {
                using (StreamReader filepath = new StreamReader(path))
                {
                    if ((tmpStr = filepath.ReadLine()) != null)
                        loadPathFile = tmpStr;
                    else
                        loadPathFile = savePath;
                }
            }
            else
                loadPathFile = savePath;

            OpenFileDialog openfiledialog1 = new OpenFileDialog();
            openfiledialog1.Title = "Select file";
            openfiledialog1.InitialDirectory = loadPathFile;
            openfiledialog1.Filter = "Text file|*.txt" + "|" + "All Files(*.*)|*.*";
            openfiledialog1.FilterIndex = 1;
            openfiledialog1.RestoreDirectory = true;

            if (openfiledialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = Path.GetFullPath(openfiledialog1.FileName);
                File.WriteAllText(path, Path.GetDirectoryName(fileName)); // store the path for next time

                string[] lines = File.ReadAllLines(fileName);
                txtComposition.Text = lines[1].Replace("Composition: ", "");
                DataTable table = new DataTable("dataTable");
                // Every column is a string column. A repeated name throws DuplicateNameException.
                foreach (string name in lines[2].Split(' '))
                {
                    table.Columns.Add(name);
                }
                for (int i = 3; i < lines.Length; i++)
                {
                    // A row with more fields than columns throws. File.ReadAllLines adds no empty
                    // last line for the newline the save leaves at the end.
                    table.Rows.Add(lines[i].Split(' '));
                }
                // AcceptChanges marks the loaded rows as unchanged.
                table.AcceptChanges();
                dataGridView3.DataSource = table;
            }
        }

        /// <summary>
        /// Rebuilds the grid from the device. Counts, steps and start values come from
        /// ReadOneRegister on 9000 to 9005, and each row from LanrovanRead on 9006. The temperature
        /// and pressure axes are recomputed from start plus step rather than read.
        /// </summary>
        private void btnUploadZTable_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable("dataTable");
            table.Reset();

            string tmpString = string.Empty;
            float tempStart = 0;
            float presStart = 0;
            float tempStep = 0;
            float presStep = 0;
            int rows = 0;
            int columns = 0;
            string tmpStr = string.Empty;

            txtRowsCount.Text = ReadOneRegister(9000, 1);
            rows = Convert.ToInt16(txtRowsCount.Text);
            txtColumnsCount.Text = ReadOneRegister(9001, 1);
            columns = Convert.ToInt16(txtColumnsCount.Text);

            // Row 0 of arr holds the headers and column 0 holds the temperatures. The extra row
            // and column are the reason for the +1 sizes.
            string[,] arr = new string[rows + 1, columns + 1];
            arr[0, 0] = "Temp(F)";

            txtTempStep.Text = ReadOneRegister(9002, 1);
            tempStep = float.Parse(txtTempStep.Text, CultureInfo.InvariantCulture);
            txtPresStep.Text = ReadOneRegister(9003, 1);
            presStep = float.Parse(txtPresStep.Text, CultureInfo.InvariantCulture);
            tempStart = float.Parse(ReadOneRegister(9004, 1), CultureInfo.InvariantCulture);
            presStart = float.Parse(ReadOneRegister(9005, 1), CultureInfo.InvariantCulture);

            // set column headers to pressure values
            for (int i = 1; i <= columns; i++)
            {
                // For example, presStart 100, presStep 50 and 3 columns give headers "100", "150"
                // and "200". A step of 0 repeats a header, and Columns.Add then throws
                // DuplicateNameException.
                arr[0, i] = (presStart + (i - 1) * presStep).ToString();
            }

            // set first column of rows to Temp values
            for (int i = 1; i <= rows; i++)
            {
                // read a  holding register
                tmpString = LanrovanRead(9006, i);

                // The reply is split into space-separated hex byte strings, four per value, high
                // byte first as the download sent them.
                string[] hexE = tmpString.Split(' ');

                for (int j = 0; j <= columns; j++)
                {
                    // Row i's temperature is tempStart + (i-1) * tempStep. For example, a start of
                    // 40 with step 10 gives "40" for row 1 and "50" for row 2.
                    if (j == 0)
                        arr[i, j] = (tempStart + (i - 1) * tempStep).ToString();
                    else
                    {
                        // Column j takes bytes 4j-4 to 4j-1. For example, j=2 uses hexE[4..7], and
                        // "41 20 00 00" joins to "41200000".
                        string tmpHexE = hexE[4 * j - 4] + hexE[4 * j - 3] + hexE[4 * j - 2] + hexE[4 * j - 1];

                        // convert IEEE to float
                        uint num = uint.Parse(tmpHexE, System.Globalization.NumberStyles.AllowHexSpecifier);
                        // Parsing the hex as a uint and reading its little-endian bytes with
                        // ToSingle recovers the float. For example, 0x41200000 becomes 10.
                        byte[] f = BitConverter.GetBytes(num);
                        float y = BitConverter.ToSingle(f, 0);
                        arr[i, j] = y.ToString();
                    }
                }
            }

            // build headers
            for (int i = 0; i <= columns; i++)
            {
                table.Columns.Add(arr[0, i].ToString());
            }
            // populate rows
            for (int i = 1; i <= rows; i++)
            {
                System.Data.DataRow row = table.NewRow();
                for (int j = 0; j <= columns; j++)
                {
                    tmpString = arr[i, j];
                    if (tmpString == null)
                    {
                        break;
                    }
                    row[j] = tmpString;
                }
                table.Rows.Add(row);
            }

            // AcceptChanges marks the uploaded rows as unchanged before binding.
            table.AcceptChanges();
            dataGridView3.DataSource = table;
        }

        /// <summary>
        /// An exact "USER DEFINED" clears both values and keeps the unit labels. Otherwise each
        /// keyword check runs in order, and a later match overwrites an earlier one. The "USER
        /// DEFINE" branch clears the values and resets the units to F and PSIA. Text with no
        /// keyword leaves every field as it was.
        /// </summary>
        private void cmbRefConditions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRefConditions.Text == "USER DEFINED")
            {
                txtRefTemp.Text = "";
                txtRefPres.Text = "";
                return;
            }

            string objVal = cmbRefConditions.Text;
            if (objVal.Contains("NIST"))
            {
                txtRefTemp.Text = "70";
                labelRefTemp.Text = "F";
                txtRefPres.Text = "14.696";
                labelRefPres.Text = "PSIA";
            }
            if (objVal.Contains("OIML"))
            {
                txtRefTemp.Text = "15";
                labelRefTemp.Text = "C";
                txtRefPres.Text = "1.013";
                labelRefPres.Text = "BAR";
            }
            if (objVal.Contains("SIRIM"))
            {
                txtRefTemp.Text = "30";
                labelRefTemp.Text = "C";
                txtRefPres.Text = "1.013";
                labelRefPres.Text = "BAR";
            }
            if (objVal.Contains("ASIAN"))
            {
                txtRefTemp.Text = "27";
                labelRefTemp.Text = "C";
                txtRefPres.Text = "1.013";
                labelRefPres.Text = "BAR";
            }
            if (objVal.Contains("NORMAL"))
            {
                txtRefTemp.Text = "0";
                labelRefTemp.Text = "C";
                txtRefPres.Text = "1.013";
                labelRefPres.Text = "BAR";
            }
            if (objVal.Contains("USER DEFINE"))
            {
                txtRefTemp.Text = "";
                labelRefTemp.Text = "F";
                txtRefPres.Text = "";
                labelRefPres.Text = "PSIA";
            }

        }

        private void btnCalibrateInputs_Click(object sender, EventArgs e)
        {
            // This only switches the inner tab control to the calibration page.
            tabControl3.SelectedTab = tabControl3.TabPages["tabCalibrateInputs"];
        }



        /// <summary>
        /// Typing fires TextChanged and picking fires SelectedIndexChanged, so both copy the combo
        /// text into textBoxSlaveID. btnParseDevices_Click detaches both while it rebuilds the
        /// list.
        /// </summary>
        private void cmbSlaveID_TextChanged(object sender, EventArgs e)
        {
            textBoxSlaveID.Text = cmbSlaveID.Text;
        }

        private void cmbSlaveID_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxSlaveID.Text = cmbSlaveID.Text;
        }
    }
}
