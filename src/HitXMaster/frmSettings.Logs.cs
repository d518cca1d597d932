/*
 * Loads, downloads, plots and prints the flow logs shown on the settings form, and sends the
 * K-factor table to the device. Hourly and daily logs come either from a chosen CSV or Excel file
 * or from the device through ReadLog, which reads a pair of ring pointers and then one record per
 * slot; event logs come only from files. Each load builds a DataTable of text columns, binds it to
 * the grid for that log type, and keeps a copy in dtLogOrigH, dtLogOrigD or dtLogOrig. For hourly
 * and daily logs it then redraws the matching chart through CreateChart. cmbLogType picks which
 * grid and chart are visible and which log the menu items act on, and ReadLog suspends its handler
 * while rebinding. The transfer button writes each table row as two big-endian floats into the
 * device's frequency and K-factor register blocks.
 */
#region "Imports"
using System;
using System.Drawing;
using System.Windows.Forms;
using HitXLib;
using System.IO.Ports;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using HitXCommon;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
#endregion

namespace HitXMaster
{
    public partial class frmSettings : Form
    {
        
        /// <summary>
        /// Lets the user pick a log file for the type chosen in cmbLogType and shows it in that
        /// type's grid. The dialog opens in the folder last used for that type, remembered in a
        /// small text file under savePath\tmp, and falls back to logPath when that file is missing
        /// or empty. A name containing .xls goes through ExcelImport; anything else is read as
        /// comma-separated text.
        /// </summary>
        private void fileOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string newpath = string.Empty;
            string lastpath = string.Empty;
            string logType = string.Empty;
            string line = string.Empty;
            string tmp = string.Empty;

            // Without a log type there is no grid to fill and no remembered-folder file, so the
            // method stops here and resets the menu item's color.
            if (cmbLogType.Text == "Select Log")
            {
                MessageBox.Show("Log Type not Selected!");
                markAsReadToolStripMenuItem.ForeColor = Color.Black;
                return;
            }

            // Each type has its own remembered-folder file, so hourly, daily and event logs each
            // reopen in their own last folder.
            if (cmbLogType.Text == "Hourly Log")
            {
                logType = "H";
                tmp = savePath + @"\tmp\" + @"HourlyLogLastPath.txt";
            }

            if (cmbLogType.Text == "Daily Log")
            {
                logType = "D";
                tmp = savePath + @"\tmp\" + @"DailyLogLastPath.txt";
            }

            if (cmbLogType.Text == "Event Log")
            {
                logType = "E";
                tmp = savePath + @"\tmp\" + @"EventLogLastPath.txt";
            }
          
            // Only the first line of the remembered file is used; a file that exists but is empty
            // gives a null line and the default logPath.
            if (File.Exists(tmp))
            {
                    StreamReader readLine = new StreamReader(tmp);
                    line = readLine.ReadLine();
                    if (line != null)
                       lastpath = line;
                    else
                        lastpath = logPath;

                readLine.Close();
               
            }
            else
            {
                lastpath = logPath;
            }

            OpenFileDialog ofdFileName = new OpenFileDialog();
            ofdFileName.Title = "Select file";
            ofdFileName.InitialDirectory = lastpath;
            // FilterIndex 1 selects the first description and pattern pair, so CSV files are
            // listed first.
            ofdFileName.Filter = "Text file|*.csv|Excel Sheet(*.xls)|*.xls|Excel Sheet(*.xlsx)|*.xlsx|All Files(*.*)|*.*";
            ofdFileName.FilterIndex = 1;
            ofdFileName.RestoreDirectory = true;

            string tmpFilePath = string.Empty;


            if (ofdFileName.ShowDialog() == DialogResult.OK)
            {
                System.Windows.Forms.Cursor savedCursor = System.Windows.Forms.Cursor.Current; System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // The full path of the chosen file is taken, and its folder is what gets
                // remembered for this log type.
                newpath = Path.GetFullPath(ofdFileName.FileName);
                lastpath = Path.GetDirectoryName(newpath);

                // The folder is saved before the file is read, so it is remembered even if loading
                // then fails.
                File.WriteAllText(tmp, lastpath);

                // IndexOf(".xls") also matches ".xlsx", so both Excel kinds take this branch; a
                // name holding ".xls" anywhere after its first character counts, not only at the
                // end.
                if (newpath.IndexOf(".xls") > 0 | newpath.IndexOf(".xlsx") > 0)
                {
                    DataTable dtTemp = new DataTable("dtTemp");

                    // The first table of the returned set must have columns named Date and Time;
                    // every other value is copied by position.
                    DataSet dsExcel = ExcelImport.ImportExcelXLS(newpath, true);
                    dtTemp.AcceptChanges();
                    if (logType == "H" | logType == "D")
                    {
                        dtTemp.Reset();
                        dtTemp.Columns.Add(new DataColumn("RecNo"));
                        dtTemp.Columns.Add(new DataColumn("Date"));
                        dtTemp.Columns.Add(new DataColumn("Time"));
                        dtTemp.Columns.Add(new DataColumn("Flow Volume"));
                        dtTemp.Columns.Add(new DataColumn("Run Time"));
                        dtTemp.AcceptChanges();

                        DateTime Time12;
                        DateTime Date12;

                        // Each Excel row is rewritten as text: column 0 as record number, Date as
                        // month/day/two-digit year, Time as 24-hour hours and minutes, and columns
                        // 3 and 4 as flow volume and run time. A Time cell holding 14:05:30
                        // becomes "14:05".
                        foreach (DataRow dr in dsExcel.Tables[0].Rows)
                        {
                            var newRow = dtTemp.NewRow();
                            Date12 = Convert.ToDateTime(dr["Date"]);
                            Time12 = Convert.ToDateTime(dr["Time"]);
                            newRow[0] = dr[0];
                            newRow[1] = Date12.ToString("MM/dd/yy");
                            newRow[2] = Time12.ToString("HH:mm");
                            newRow[3] = dr[3];
                            newRow[4] = dr[4];
                            dtTemp.Rows.Add(newRow);
                        }
                        dtTemp.AcceptChanges();
                        if (logType == "H")
                        {
                            // Grid columns are matched to table columns by position, so the grid's
                            // first five columns must be in the same order as the table built
                            // above.
                            gvHourlyLog.Columns[0].DataPropertyName = dtTemp.Columns[0].ColumnName;
                            gvHourlyLog.Columns[1].DataPropertyName = dtTemp.Columns[1].ColumnName;
                            gvHourlyLog.Columns[2].DataPropertyName = dtTemp.Columns[2].ColumnName;
                            gvHourlyLog.Columns[3].DataPropertyName = dtTemp.Columns[3].ColumnName;
                            gvHourlyLog.Columns[4].DataPropertyName = dtTemp.Columns[4].ColumnName;
                            gvHourlyLog.DataSource = dtTemp;
                            // A separate copy of the loaded table is kept, so later edits to the
                            // bound table do not change it.
                            dtLogOrigH = dtTemp.Copy();
                        }
                        if (logType == "D")
                        {
                            gvDailyLog.Columns[0].DataPropertyName = dtTemp.Columns[0].ColumnName;
                            gvDailyLog.Columns[1].DataPropertyName = dtTemp.Columns[1].ColumnName;
                            gvDailyLog.Columns[2].DataPropertyName = dtTemp.Columns[2].ColumnName;
                            gvDailyLog.Columns[3].DataPropertyName = dtTemp.Columns[3].ColumnName;
                            gvDailyLog.Columns[4].DataPropertyName = dtTemp.Columns[4].ColumnName;
                            gvDailyLog.DataSource = dtTemp;
                            dtLogOrigD = dtTemp.Copy();
                        }
                        // Only hourly and daily logs get a chart; CreateChart needs the RecNo and
                        // Flow Volume columns created above.
                        CreateChart(dtTemp, logType);
                    }
                    if (logType == "E")
                    {
                        dtTemp.Reset();
                        dtTemp.Columns.Add(new DataColumn("Event #"));
                        dtTemp.Columns.Add(new DataColumn("Event Type"));
                        dtTemp.Columns.Add(new DataColumn("Date"));
                        dtTemp.Columns.Add(new DataColumn("Time"));
                        dtTemp.Columns.Add(new DataColumn("Reg. #"));
                        dtTemp.Columns.Add(new DataColumn("Reg. Description"));
                        dtTemp.Columns.Add(new DataColumn("Old Value"));
                        dtTemp.Columns.Add(new DataColumn("New Value"));
                        dtTemp.AcceptChanges();

                        DateTime Time12;
                        DateTime Date12;

                        // Event rows keep every field by position except Date and Time, which are
                        // reformatted as in the hourly branch; the sheet needs at least eight
                        // columns.
                        foreach (DataRow dr in dsExcel.Tables[0].Rows)
                        {
                            var newRow = dtTemp.NewRow();
                            Date12 = Convert.ToDateTime(dr["Date"]);
                            Time12 = Convert.ToDateTime(dr["Time"]);
                            newRow[0] = dr[0];
                            newRow[1] = dr[1];
                            newRow[2] = Date12.ToString("MM/dd/yy");
                            newRow[3] = Time12.ToString("HH:mm");
                            newRow[4] = dr[4];
                            newRow[5] = dr[5];
                            newRow[6] = dr[6];
                            newRow[7] = dr[7];
                            dtTemp.Rows.Add(newRow);
                        }
                        dtTemp.AcceptChanges();
                        gvEvents.Columns[0].DataPropertyName = dtTemp.Columns[0].ColumnName;
                        gvEvents.Columns[1].DataPropertyName = dtTemp.Columns[1].ColumnName;
                        gvEvents.Columns[2].DataPropertyName = dtTemp.Columns[2].ColumnName;
                        gvEvents.Columns[3].DataPropertyName = dtTemp.Columns[3].ColumnName;
                        gvEvents.Columns[4].DataPropertyName = dtTemp.Columns[4].ColumnName;
                        gvEvents.Columns[5].DataPropertyName = dtTemp.Columns[5].ColumnName;
                        gvEvents.Columns[6].DataPropertyName = dtTemp.Columns[6].ColumnName;
                        gvEvents.Columns[7].DataPropertyName = dtTemp.Columns[7].ColumnName;
                        gvEvents.DataSource = dtTemp;
                        dtLogOrig = dtTemp.Copy();
                    } 
                }
                else
                {
                    DataTable dtTable = new DataTable("dataTable");
                    dtTable.Reset();
                    if (logType == "H" | logType == "D")
                    {

                        string[] values = new string[5];
                        // The whole file is read at once as UTF-8, one string per line.
                        var csvlines = File.ReadAllLines(Path.GetFullPath(ofdFileName.FileName), Encoding.UTF8);
                        dtTable.Columns.Add(new DataColumn("RecNo"));
                        dtTable.Columns.Add(new DataColumn("Date"));
                        dtTable.Columns.Add(new DataColumn("Time"));
                        dtTable.Columns.Add(new DataColumn("Flow Volume"));
                        dtTable.Columns.Add(new DataColumn("Run Time"));
                        dtTable.AcceptChanges();

                        // Every line but an empty one is loaded, the last line of the file included.
                        // The first line is loaded as data, so a header line would show as a record.
                        for (int i = 0; i < csvlines.Length; i++)
                        {
                            if (csvlines[i] == "")
                                continue;
                            var newRow = dtTable.NewRow();
                            // Splitting on plain commas gives the fields: a line needs at least
                            // five, extra fields are dropped, and a comma inside a quoted field
                            // still splits it. Values are stored as written, without the date and
                            // time reformatting the Excel branch does.
                            values = csvlines[i].Split(',');
                            newRow[0] = values[0];
                            newRow[1] = values[1];
                            newRow[2] = values[2];
                            newRow[3] = values[3];
                            newRow[4] = values[4];
                            dtTable.Rows.Add(newRow);
                        }
                        dtTable.AcceptChanges();
                        if (logType == "H")
                        {
                            gvHourlyLog.Columns[0].DataPropertyName = dtTable.Columns[0].ColumnName;
                            gvHourlyLog.Columns[1].DataPropertyName = dtTable.Columns[1].ColumnName;
                            gvHourlyLog.Columns[2].DataPropertyName = dtTable.Columns[2].ColumnName;
                            gvHourlyLog.Columns[3].DataPropertyName = dtTable.Columns[3].ColumnName;
                            gvHourlyLog.Columns[4].DataPropertyName = dtTable.Columns[4].ColumnName;
                            gvHourlyLog.DataSource = dtTable;
                            dtLogOrigH = dtTable.Copy();

                        }
                        if (logType == "D")
                        {
                            gvDailyLog.Columns[0].DataPropertyName = dtTable.Columns[0].ColumnName;
                            gvDailyLog.Columns[1].DataPropertyName = dtTable.Columns[1].ColumnName;
                            gvDailyLog.Columns[2].DataPropertyName = dtTable.Columns[2].ColumnName;
                            gvDailyLog.Columns[3].DataPropertyName = dtTable.Columns[3].ColumnName;
                            gvDailyLog.Columns[4].DataPropertyName = dtTable.Columns[4].ColumnName;
                            gvDailyLog.DataSource = dtTable;
                            dtLogOrigD = dtTable.Copy();
                        }

                        if (logType == "H" | logType == "D")
                        {
                            CreateChart(dtTable, logType);
                        }
                    }
                    if (logType == "E")
                    {
                        string[] values = new string[8];
                        var csvlines = File.ReadAllLines(Path.GetFullPath(ofdFileName.FileName), Encoding.UTF8);

                        dtTable.Reset();
                        dtTable.Columns.Add(new DataColumn("Event #"));
                        dtTable.Columns.Add(new DataColumn("Event Type"));
                        dtTable.Columns.Add(new DataColumn("Date"));
                        dtTable.Columns.Add(new DataColumn("Time"));
                        dtTable.Columns.Add(new DataColumn("Reg. #"));
                        dtTable.Columns.Add(new DataColumn("Reg. Description"));
                        dtTable.Columns.Add(new DataColumn("Old Value"));
                        dtTable.Columns.Add(new DataColumn("New Value"));
                        dtTable.AcceptChanges();

                        // As in the hourly branch, empty lines are skipped and every other line,
                        // the first included, becomes a record; here each line needs at least
                        // eight fields.
                        for (int i = 0; i < csvlines.Length; i++)
                        {
                            if (csvlines[i] == "")
                                continue;
                            var newRow = dtTable.NewRow();
                            values = csvlines[i].Split(',');
                            newRow[0] = values[0];
                            newRow[1] = values[1];
                            newRow[2] = values[2];
                            newRow[3] = values[3];
                            newRow[4] = values[4];
                            newRow[5] = values[5];
                            newRow[6] = values[6];
                            newRow[7] = values[7];
                            dtTable.Rows.Add(newRow);
                        }
                        dtTable.AcceptChanges();
                        gvEvents.Columns[0].DataPropertyName = dtTable.Columns[0].ColumnName;
                        gvEvents.Columns[1].DataPropertyName = dtTable.Columns[1].ColumnName;
                        gvEvents.Columns[2].DataPropertyName = dtTable.Columns[2].ColumnName;
                        gvEvents.Columns[3].DataPropertyName = dtTable.Columns[3].ColumnName;
                        gvEvents.Columns[4].DataPropertyName = dtTable.Columns[4].ColumnName;
                        gvEvents.Columns[5].DataPropertyName = dtTable.Columns[5].ColumnName;
                        gvEvents.Columns[6].DataPropertyName = dtTable.Columns[6].ColumnName;
                        gvEvents.Columns[7].DataPropertyName = dtTable.Columns[7].ColumnName;
                        gvEvents.DataSource = dtTable; 
                        dtLogOrig = dtTable.Copy();
                    }
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Sends the K-factor table in dataGridView1 to the device row by row, where column 1 holds
        /// a frequency and column 2 a K-factor. Nothing is sent unless the device is flagged
        /// present and is connected, and DisableEvents and EnableEvents bracket the writes.
        /// </summary>
        private void btnTransferTable_Click(object sender, EventArgs e)
        {
            if (devicePresent == "Y" && isConnected)
            {
                System.Windows.Forms.Cursor savedCursor = System.Windows.Forms.Cursor.Current; System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                DisableEvents();
                int tablePts;
                ushort regAddr;
                string intData, decData;
                int rows;
                ushort numberOfRegisters = 1;

                // cmbTablePoints holds a count, turned here into the last row index: "10" gives
                // tablePts 9, so rows 0 to 9 are sent and the grid needs at least 11 rows counting
                // its new row.
                tablePts = Convert.ToInt16(cmbTablePoints.Text) - 1;
                rows = dataGridView1.Rows.Count;
                intData = "";
                decData = "";
                regAddr = 2011;
                float inpNum = 0;
                float freqNum = 0;
                float decNum = 0;
                byte[] data = new byte[4];

                // The grid must hold tablePts + 1 rows besides its new row before anything is
                // written; otherwise nothing is sent and the user is told the table is too short.
                try
                {
                    if (rows - 1 > tablePts)
                    {

                        // i runs from 0 to tablePts inclusive, so tablePts + 1 rows are sent, each
                        // as a frequency write followed by a K-factor write.
                        for (ushort i = 0; i <= (tablePts); i++)
                        {
                            intData = dataGridView1.Rows[i].Cells[1].Value.ToString();
                            decData = dataGridView1.Rows[i].Cells[2].Value.ToString();

                            // Cells are parsed with the invariant culture, so decimals must use a
                            // point whatever the Windows regional settings are.
                            freqNum = float.Parse(intData, CultureInfo.InvariantCulture);
                            // The device takes pulses/gal whatever unit the grid shows, as cmdSetFreq sends.
                            decNum = (float)(float.Parse(decData, CultureInfo.InvariantCulture) * GetConversionFactor(DeviceType, cmbKFactorUnits.Text, true));

                            // Frequencies are always rounded to three decimals and K-factors to
                            // the number of decimals chosen in cmbKFactorDec. A K-factor of
                            // 12.3456 with "2" becomes "12.35", and with "0" becomes "12".
                            switch (cmbKFactorDec.Text)
                            {
                                case "0":
                                    intData = string.Format("{0:0.000}", freqNum);
                                    decData = string.Format("{0:0.}", decNum);
                                    break;
                                case "1":
                                    intData = string.Format("{0:0.000}", freqNum);
                                    decData = string.Format("{0:0.0}", decNum);
                                    break;
                                case "2":
                                    intData = string.Format("{0:0.000}", freqNum);
                                    decData = string.Format("{0:0.00}", decNum);
                                    break;
                                case "3":
                                    intData = string.Format("{0:0.000}", freqNum);
                                    decData = string.Format("{0:0.000}", decNum);
                                    break;
                            }
                            
                            // The rounded text is parsed back to a float, so the rounding above is
                            // what reaches the device.
                            inpNum = float.Parse(intData, CultureInfo.InvariantCulture);
                            // BitConverter gives the host's byte order, little-endian on usual
                            // Windows machines; reversing puts the most significant byte first, so
                            // 1.0 goes out as 3F 80 00 00.
                            data = BitConverter.GetBytes(inpNum);
                            Array.Reverse(data);
                            if (devicePresent == "Y" && isConnected)
                            {
                                // Each float takes two registers, so frequencies sit at 2011, 2013,
                                // 2015 and so on. Row 3 goes to 2017; from row 12 they skip the first
                                // K-factor block, so row 12 goes to 2059.
                                regAddr = (ushort)(2011 + (i < 12 ? 0 : 24) + i * 2);
                                LanrovanWrite(regAddr, numberOfRegisters, data, intData);
                            }

                            inpNum = float.Parse(decData, CultureInfo.InvariantCulture);
                            data = BitConverter.GetBytes(inpNum);
                            Array.Reverse(data);
                            if (devicePresent == "Y" && isConnected)
                            {
                                // K-factors start 24 registers after the frequencies, at 2035. Row 3
                                // goes to 2041. This leaves room for twelve float pairs in the
                                // frequency block. From row 12 they follow the second frequency
                                // block, so row 12 goes to 2075.
                                regAddr = (ushort)(2011 + 24 + (i < 12 ? 0 : 16) + i * 2);
                                    LanrovanWrite(regAddr, numberOfRegisters, data, decData);
                            }
                            else
                            {
                                MessageBox.Show("Device is not connected.");
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("K-Factor table has less rows than Table Points requires.");
                        // Nothing was written, so the transfer message below is not shown.
                        return;
                    }
                }
                catch (FormatException ex)
                {
                    // A table cell that is not a number, such as one emptied by Clear, stops the transfer.
                    MessageBox.Show("K-Factor table has invalid value. " + ex.Message);
                    return;
                }
                finally
                {
                    // Events and cursor come back on every way out, the return for a lost connection included.
                    EnableEvents();
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                // Reached only after every row was written; each return above skips it.
                MessageBox.Show("K-Factor Table has been transferred to the device.");
            }
            else
            {
                MessageBox.Show("Device is not connected.");
                return;
            }  
        }

        /// <summary>
        /// Shows the two hourly pointers that ReadLog also reads for this log: 7000 as the current
        /// pointer and 7018 as the download pointer.
        /// </summary>
        private void btnReadHourlyLog_Click(object sender, EventArgs e)
        {
            txt7000Val.Text = ReadOneRegister(7000, 1);
            txt7018Val.Text = ReadOneRegister(7018, 1);
        }

        /// <summary>
        /// Shows the daily pair, 7001 current and 7019 download, as DownloadLog passes them to
        /// ReadLog.
        /// </summary>
        private void btnReadDailyLog_Click(object sender, EventArgs e)
        {
            txt7001Val.Text = ReadOneRegister(7001, 1);
            txt7019Val.Text = ReadOneRegister(7019, 1);
        }

        /// <summary>
        /// Shows the event log's pair, which follows the same pattern; no download in this form
        /// uses them.
        /// </summary>
        private void btnReadEventLog_Click(object sender, EventArgs e)
        {
            txt7002Val.Text = ReadOneRegister(7002, 1);
            txt7020Val.Text = ReadOneRegister(7020, 1);
        }

        /// <summary>
        /// Downloads hourly or daily records from the device into a table, binds it to the matching
        /// grid and redraws its chart. It reads the current and download pointers, turns them into
        /// a range of ring slots, then reads one record per slot. MaxLog is the ring size, and
        /// NewLogs "A" reads every slot instead of only the range between the pointers.
        /// </summary>
        private void ReadLog(string LogType, ushort CurrentLogPointer, ushort DownloadLogPointer, int MaxLog, string NewLogs)
        {
            if (devicePresent == "Y" && isConnected)
            {
                System.Windows.Forms.Cursor savedCursor = System.Windows.Forms.Cursor.Current; System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                int CurrLog, DownLog;
                string Val;
                string temp, YY, MM, DD, HH, mm;
                int currentLog = 0;
                int t;

                DataTable dtTable = new DataTable("dataTable");
                dtTable.Reset();
                dtTable.Columns.Add(new DataColumn("RecNo"));
                dtTable.Columns.Add(new DataColumn("Date"));
                dtTable.Columns.Add(new DataColumn("Time"));
                if (LogType == "H")
                    dtTable.Columns.Add(new DataColumn("Flow Volume"));
                else
                    dtTable.Columns.Add(new DataColumn("Flow Volume"));
                dtTable.Columns.Add(new DataColumn("Run Time"));
                dtTable.AcceptChanges();
                
                byte[] currentLogByteArray;
                byte[] downloadLogByteArray;
                
                double pointer1;
                float currentLogFloat;
                float downloadLogFloat;

                
                // A pointer register comes back as hex text; spaces are removed and the digits
                // parsed as an integer. A reply containing Error, or an empty one, counts as 0.
                Val = LanrovanRead(CurrentLogPointer, 1);
                Val = Val.Replace(" ", "");

                if (Val.Contains("Error") | Val == "")
                    currentLog = 0;
                else
                    currentLog = int.Parse(Val, NumberStyles.HexNumber);
                
                // The register bits are reinterpreted as a single-precision float rather than
                // converted numerically, then rounded to a whole number further down: bits
                // 43400000 hex give 192.0 and so a pointer of 192.
                currentLogByteArray = BitConverter.GetBytes(currentLog);
                currentLogFloat = BitConverter.ToSingle(currentLogByteArray, 0);


                Val = LanrovanRead(DownloadLogPointer, 1);
                Val = Val.Replace(" ", "");

                // The same variable and the same Error-or-empty rule are reused for the download
                // pointer.
                if (Val.Contains("Error") | Val == "")
                    currentLog = 0;
                else
                    currentLog = int.Parse(Val, NumberStyles.HexNumber);

                downloadLogByteArray = BitConverter.GetBytes(currentLog);
                downloadLogFloat = BitConverter.ToSingle(downloadLogByteArray, 0);

                DownLog = System.Convert.ToInt16(downloadLogFloat);
                CurrLog = System.Convert.ToInt16(currentLogFloat);
                
                //Clear Logs
                if (CurrLog == -1 && DownLog == -1)
                {
                    // When both pointers read -1, hourly and daily logs report a cleared log and
                    // return, leaving the grid and chart as they were.
                    switch (LogType)
                    {
                        case "H":
                            MessageBox.Show("Hourly log is cleared.");
                            return;
                        case "D":
                            MessageBox.Show("Daily log is cleared.");
                            return;
                    }
                }

                //Read All Logs
                if (NewLogs == "A" && LogType == "H")
                {
                    // Reading all ignores the device pointers and covers slots 0 to 766, every
                    // slot of the hourly ring.
                    DownLog = 0;
                    CurrLog = 766;
                }

                if (NewLogs == "A" && LogType == "D")
                {
                    // For daily logs reading all covers slots 0 to 383.
                    DownLog = 0;
                    CurrLog = 383;
                }

                // A current pointer behind the download pointer means the ring wrapped, so MaxLog
                // is added to keep the loop counting up: with download 765, current 1 and MaxLog
                // 767, CurrLog becomes 768 and the loop runs from 765 to 768.
                if (CurrLog < DownLog)
                    CurrLog = CurrLog + MaxLog;

                // _logPaused is held true for the whole download and set back to false once every
                // record is in the table.
                _logPaused = true;

                // A download pointer of -1 on its own starts the range at slot 0.
                if (DownLog == -1)
                    DownLog = 0;

                for (t = DownLog; t <= CurrLog; t++)
                {
                    pointer1 = t;
                    
                    // Indexes from MaxLog on are folded back into the ring. In the example above, t =
                    // 767 reads slot 0 and t = 768 reads slot 1.
                    if (pointer1 >= MaxLog)
                        pointer1 = pointer1 = pointer1 - MaxLog;

                    // Hourly records are read through address 700 and daily ones through 701, with
                    // the slot index as the second argument.
                    if (LogType == "H")
                        temp = LanrovanRead(700, (ushort)pointer1);
                    else
                        temp = LanrovanRead(701, (ushort)pointer1);

                    // The reply is space-separated hex bytes; the first sixteen form four 32-bit
                    // values of four bytes each, most significant byte first.
                    String[] chars = temp.Split(' ');

                    String tempVoldata = chars[0] + chars[1] + chars[2] + chars[3];
                    String tempRuntimedata = chars[4] + chars[5] + chars[6] + chars[7];
                    String tempYYMMdata = chars[8] + chars[9] + chars[10] + chars[11];
                    String tempHHmmdata = chars[12] + chars[13] + chars[14] + chars[15];

                    // Each group is parsed as an unsigned integer and its bits reinterpreted as a
                    // float, as for the pointers; the first two floats are also rounded to
                    // integers.
                    UInt32 tempVol = Convert.ToUInt32(tempVoldata, 16);
                    byte[] bytesVol0 = BitConverter.GetBytes(tempVol);
                    float fValVol = BitConverter.ToSingle(bytesVol0, 0);
                    int vol = System.Convert.ToInt32(fValVol);

                    UInt32 tempRunTime = Convert.ToUInt32(tempRuntimedata, 16);
                    byte[] bytesRunTime = BitConverter.GetBytes(tempRunTime);
                    float fValRunTime = BitConverter.ToSingle(bytesRunTime, 0);
                    int runtime = System.Convert.ToInt32(fValRunTime);

                    UInt32 tempYYMM = Convert.ToUInt32(tempYYMMdata, 16);
                    byte[] bytesYYMM = BitConverter.GetBytes(tempYYMM);
                    float fValYYMM = BitConverter.ToSingle(bytesYYMM, 0);

                    UInt32 tempHHmm = Convert.ToUInt32(tempHHmmdata, 16);
                    byte[] bytesHHmm = BitConverter.GetBytes(tempHHmm);
                    float fValHHmm = BitConverter.ToSingle(bytesHHmm, 0);

                    // The rounded first value is written as six digits for the Date column and the
                    // rounded second value as six digits for the Time column. A first value of
                    // 123456 gives "12/34/56", and a second value of 1234 gives "001234", shown as
                    // "00:12".
                    tempYYMMdata = vol.ToString("D6"); //Date
                    tempHHmmdata = runtime.ToString("D6"); //Time

                    // A first value of 0 shows date 00/00/00 and time 00:00, whatever the second
                    // value holds.
                    if (vol != 0)
                    {
                        YY = tempYYMMdata.Substring(0, 2);
                        MM = tempYYMMdata.Substring(2, 2);
                        DD = tempYYMMdata.Substring(4, 2);
                        HH = tempHHmmdata.Substring(0, 2);
                        mm = tempHHmmdata.Substring(2, 2);
                    }
                    else
                    {
                        YY = "00";
                        MM = "00";
                        DD = "00";
                        HH = "00";
                        mm = "00";
                    }

                    var newRow = dtTable.NewRow();
                    // RecNo holds the ring slot after folding, not the loop counter, so a wrapped
                    // download with MaxLog 767 numbers its rows 765, 766, 0, 1.
                    newRow[0] = pointer1.ToString();
                    newRow[1] = (YY + "/" + MM + "/" + DD);
                    newRow[2] = (HH + ":" + mm);
                    // Flow Volume takes the fourth float and Run Time the third, both as unrounded
                    // text in the current culture.
                    newRow[3] = fValHHmm.ToString();
                    newRow[4] = fValYYMM.ToString();

                    dtTable.Rows.Add(newRow);

                }

                dtTable.AcceptChanges();
                _logPaused = false;

                if (LogType == "H")
                {
                    gvHourlyLog.Columns[0].DataPropertyName = dtTable.Columns[0].ColumnName;
                    gvHourlyLog.Columns[1].DataPropertyName = dtTable.Columns[1].ColumnName;
                    gvHourlyLog.Columns[2].DataPropertyName = dtTable.Columns[2].ColumnName;
                    gvHourlyLog.Columns[3].DataPropertyName = dtTable.Columns[3].ColumnName;
                    gvHourlyLog.Columns[4].DataPropertyName = dtTable.Columns[4].ColumnName;
                    // The handler is detached and gSkipSelectionChanged set to Y while the grid is
                    // rebound, so a SelectedIndexChanged raised meanwhile does not change which
                    // grid and chart are visible; both are restored after the copy is taken.
                    cmbLogType.SelectedIndexChanged -= new EventHandler(cmbLogType_SelectedIndexChanged);
                    gSkipSelectionChanged = "Y";
                    gvHourlyLog.DataSource = dtTable;
                    dtLogOrigH = dtTable.Copy();
                    cmbLogType.SelectedIndexChanged += new EventHandler(cmbLogType_SelectedIndexChanged);
                    gSkipSelectionChanged = "N";
                }

                if (LogType == "D")
                {
                    gvDailyLog.Columns[0].DataPropertyName = dtTable.Columns[0].ColumnName;
                    gvDailyLog.Columns[1].DataPropertyName = dtTable.Columns[1].ColumnName;
                    gvDailyLog.Columns[2].DataPropertyName = dtTable.Columns[2].ColumnName;
                    gvDailyLog.Columns[3].DataPropertyName = dtTable.Columns[3].ColumnName;
                    gvDailyLog.Columns[4].DataPropertyName = dtTable.Columns[4].ColumnName;
                    cmbLogType.SelectedIndexChanged -= new EventHandler(cmbLogType_SelectedIndexChanged);
                    gSkipSelectionChanged = "Y";
                    gvDailyLog.DataSource = dtTable;
                    dtLogOrigD = dtTable.Copy();
                    cmbLogType.SelectedIndexChanged += new EventHandler(cmbLogType_SelectedIndexChanged);
                    gSkipSelectionChanged = "N";
                }


                // Both log types reach this call; the cleared case and a missing device return
                // before it.
                CreateChart(dtTable, LogType);

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBox.Show("Device is not present or disconnected.");
                return;
            }     
        } 

        private void downloadNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "N" downloads only the records between the device's download and current pointers.
            DownloadLog("N");
        }

        private void downloadAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "A" reads every slot of the ring whatever the pointers say.
            DownloadLog("A");
        }

        // Hourly logs hold 767 slots (0-766), daily logs 384 (0-383).
        private void DownloadLog(string NewLogs)
        {
            // Event Log has no case, so choosing it makes both download items do nothing.
            switch (cmbLogType.Text)
            {
                case "Select Log":
                    MessageBox.Show("Log Type not Selected!");
                    break;
                case "Hourly Log":
                    // The pointer addresses passed are the ones the Read buttons display, and the
                    // ring size is one more than the highest slot that downloading all reads.
                    ReadLog("H", 7000, 7018, 767, NewLogs);
                    break;
                case "Daily Log":
                    ReadLog("D", 7001, 7019, 384, NewLogs);
                    break;
            }
        }

        // Prints the shown log one line per record, through printDocument1_PrintPage.
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView gvLog;
            switch (cmbLogType.Text)
            {
                case "Hourly Log":
                    gvLog = gvHourlyLog;
                    break;
                case "Daily Log":
                    gvLog = gvDailyLog;
                    break;
                case "Event Log":
                    gvLog = gvEvents;
                    break;
                default:
                    MessageBox.Show("Log Type not Selected!");
                    return;
            }
            StringBuilder sb = new StringBuilder();
            // Each grid row becomes one line of comma-joined cell values; the new-row placeholder
            // is left out and a null cell prints as an empty field.
            foreach (DataGridViewRow row in gvLog.Rows)
            {
                if (!row.IsNewRow)
                    sb.AppendLine(string.Join(",", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
            }
            // The text is stored in the form field stringToPrint before Print starts, since the
            // page handler reads it from there.
            stringToPrint = sb.ToString();
            printDocument1.Print();
        }

        /// <summary>
        /// Shows the grid for the chosen log type and hides the others; hourly and daily grids show
        /// their charts with them, and Event Log has no chart. Any other text, such as Select Log,
        /// hides every grid and chart.
        /// </summary>
        private void cmbLogType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ReadLog sets this flag while it rebinds a grid, so the visible grid does not change
            // during that rebind.
            if (gSkipSelectionChanged == "Y")
                return;
            gvHourlyLog.Visible = chartHourly.Visible = cmbLogType.Text == "Hourly Log";
            gvDailyLog.Visible = chartDaily.Visible = cmbLogType.Text == "Daily Log";
            gvEvents.Visible = cmbLogType.Text == "Event Log";
        }

        // Plots each record's Flow Volume against its record number.
        private void CreateChart(DataTable dtTable, string LogType)
        {
            // Any type other than H draws on the daily chart.
            Chart chart = LogType == "H" ? chartHourly : chartDaily;
            chart.Series[0].ChartType = SeriesChartType.Column;
            // Old points are cleared so each load replaces the plot instead of adding to it.
            chart.Series[0].Points.Clear();
            foreach (DataRow dr in dtTable.Rows)
            {
                // The record number is added as a text X value, so points follow table order and
                // are labelled with it; Flow Volume text must parse as a number in the current
                // culture.
                chart.Series[0].Points.AddXY(dr["RecNo"].ToString(), Convert.ToDouble(dr["Flow Volume"]));
            }
            // Invalidate asks for a repaint so the new points show.
            chart.Invalidate();
        }
    }
}
