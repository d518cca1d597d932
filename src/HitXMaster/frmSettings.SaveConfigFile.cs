/*
 * Saves the settings form's values and K-factor table to a fixed-layout text file, builds a
 * printable report of the same values and opens it in Notepad, and handles edit controls that
 * write single values to the connected device. SaveConfigToFile, ReadFileNew and ReadFileNew_prev
 * each fill a string array slot by slot from the form's controls and the grid, using Fill_Left and
 * Fill_Right to pad values to ten-character fields, so a value's slot fixes its line in the
 * output. Text boxes use tb_KeyPress to mark an edit in red and tb_LostFocus to validate,
 * range-check, encode and send it; the shared lostFocusDone flag links the two. Combo boxes send
 * their code through cb_Changed, and the menu handlers only route to these methods or to device
 * reads and writes.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace HitXMaster
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Asks for a target file, remembers its folder, and writes the form's settings and the
        /// K-factor table as 100 fixed-position lines. Nothing is written if the dialog is
        /// cancelled, and the remembered folder is updated only after OK.
        /// </summary>
        private void SaveConfigToFile()
        {
            string tmpFile;
            string tmp = String.Empty;
            // tmpF holds one line, the folder of the last saved config file, which becomes the
            // dialog's starting folder next time.
            string tmpF = savePath + "\\tmp\\ConfigFileLastPath.txt";

            if (File.Exists(tmpF))
            {
                StreamReader srx = new StreamReader(tmpF);
                String line;
                // Only a file with no lines at all falls back to savePath; a blank first line is
                // used as it is.
                if ((line = srx.ReadLine()) != null)
                {
                    tmp = line;
                }
                else
                {
                    tmp = savePath;
                }
                srx.Close();
            }
            else
            {
                tmp = savePath;
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Enter file name";
            saveFileDialog1.InitialDirectory = tmp;
            saveFileDialog1.Filter = "Text file|*.txt|All Files(*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing does not change relative paths used elsewhere.
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // GetFullPath normalizes the chosen name; its folder then replaces the previous
                // one stored in tmpF.
                tmpFile = System.IO.Path.GetFullPath(saveFileDialog1.FileName);
                tmp = System.IO.Path.GetDirectoryName(tmpFile);
                File.WriteAllText(tmpF, tmp);

                // Unassigned slots stay null and are written as empty lines. The file is therefore
                // always 100 lines, and a gap such as slot 23 keeps later settings at their
                // positions.
                string[] lines = new string[100];
                string[] lines2 = new string[100];

                // p is the zero-based index of the last table row in use: Table Points 10 gives p
                // = 9. A non-numeric Table Points text throws here, before the config file is
                // written.
                int p = Convert.ToInt16(cmbTablePoints.Text) - 1;
                // Counts every grid row, including rows past p and the new row. The writes below
                // need kfIndex + 20 + c to stay within 100, or the array index throws.
                int c = dataGridView1.Rows.Count;
                string cellValue = String.Empty;
                string cellValue2 = String.Empty;
                Double MyDouble = 0.0;

                // Slots 0 to 26 hold the settings in a fixed order, each label followed by the
                // value right-aligned in ten characters by Fill_Left; text longer than ten
                // characters is kept whole.
                lines[0] = "Software Ver.   = " + Fill_Left(txtSoftwareVer.Text);
                lines[1] = "ID Number       = " + Fill_Left(txtIDNumber.Text);
                lines[2] = "Password        = " + Fill_Left(txtPassword.Text);
                lines[3] = "LockUnit        = " + Fill_Left(cmbLockUnit.Text);
                lines[4] = "Sample Time     = " + Fill_Left(txtSampleTime.Text);
                lines[5] = "Contract Hour   = " + Fill_Left(txtContrHour.Text);
                lines[6] = "Turbine SN      = " + Fill_Left(txtTurbineSN.Text);
                lines[7] = "FLow Units      = " + Fill_Left(cmbFLowUnits.Text);
                lines[8] = "Total Decimal   = " + Fill_Left(cmbTotalDec.Text);
                lines[9] = "Rate Time       = " + Fill_Left(cmbRateTime.Text);
                lines[10] = "Rate Decimal    = " + Fill_Left(cmbRateDecimal.Text);
                lines[11] = "Cutoff Freq.    = " + Fill_Left(txtCutoffFreq.Text);
                lines[12] = "K-Factor Dec.   = " + Fill_Left(cmbKFactorDec.Text);
                lines[13] = "Table Points    = " + Fill_Left(cmbTablePoints.Text);
                lines[14] = "Avg. K-Factor   = " + Fill_Left(txtAvgKFactor.Text);
                lines[15] = "K-Factor Method = " + Fill_Left(cmbKFMethod.Text);
                lines[16] = "Set Total Flow  = " + Fill_Left(txtSetTotFlow.Text);
                lines[17] = "Analog Out      = " + Fill_Left(cmbAnalogOut.Text);
                lines[18] = "Analog Low      = " + Fill_Left(txtAnalogLow.Text);
                lines[19] = "Analog High     = " + Fill_Left(txtAnalogHigh.Text);
                lines[20] = "Alarm Out       = " + Fill_Left(cmbAlarmOut.Text);
                lines[21] = "Alarm Rate       = " + Fill_Left(txtAlarmRate.Text);
                lines[22] = "Alarm Total      = " + Fill_Left(txtAlarmTotal.Text);
                lines[24] = "Pulse Scale     = " + Fill_Left(cmbPulseScale.Text);
                lines[25] = "K-Factor Units  = " + Fill_Left(cmbKFactorUnits.Text);
                // Line breaks in the comment become a literal backslash-n sequence, so the whole
                // comment stays in slot 26 and later slots keep their positions.
                lines[26] = "Comment     = " + txtComment.Text.Replace(Environment.NewLine, " \\n ");

                // Rows 0 to p must all exist, so the grid must report more than p + 1 rows: with p
                // = 9 it needs at least 11, which is ten rows plus the new-entry row when the grid
                // shows one. Otherwise only the message is shown and the file is still written
                // with the table slots left empty.
                if (c - 1 > p)
                {
                    // Frequencies go to slots kfIndex to kfIndex + c - 1, one per grid row. Rows
                    // past p are written with the default 5000.000 whatever the grid holds there.
                    for (UInt16 co = 0; co < c; co++)
                    {
                        if (co <= p)
                        {
                            // A null or empty frequency cell is written as zero, so blank cells
                            // inside the table do not stop the save.
                            if (dataGridView1.Rows[co].Cells[1].Value != null)
                            {
                                if (dataGridView1.Rows[co].Cells[1].Value.ToString() != "")
                                {
                                    cellValue = dataGridView1.Rows[co].Cells[1].Value.ToString();
                                }
                                else
                                {
                                    cellValue = "0";
                                }
                            }
                            else
                            {
                                cellValue = "0";
                            }
                            // Parsed with the current culture, whose numbers the form's constructor
                            // sets to use '.' as the decimal separator.
                            MyDouble = Convert.ToDouble(cellValue);
                            // The "#.000" format keeps three decimals and drops a zero integer
                            // part: 1234.5 becomes 1234.500 and 0 becomes .000.
                            cellValue = MyDouble.ToString("#.000");
                            // Fill_Right pads the label to ten characters, so "Freq 1" gets four
                            // trailing spaces before the = sign.
                            lines[kfIndex + co] = Fill_Right("Freq " + (co + 1).ToString()) + "=" + Fill_Left(cellValue);
                        }
                        else
                        {
                            // Unused table points get the default frequency 5000.000; the matching
                            // K-factor default below is 1.000.
                            cellValue = "5000.000";
                            lines[kfIndex + co] = Fill_Right("Freq " + (co + 1).ToString()) + "=" + Fill_Left(cellValue);
                        }
                    }
                    // The K-factor pass repeats the same rules for column 2 twenty slots further
                    // on, so point n has its frequency at kfIndex + n - 1 and its K-factor at
                    // kfIndex + 19 + n.
                    for (UInt16 co = 0; co < c; co++)
                    {
                        if (co <= p)
                        {
                            if (dataGridView1.Rows[co].Cells[2].Value != null)
                            {
                                if (dataGridView1.Rows[co].Cells[2].Value.ToString() != "")
                                {
                                    cellValue2 = dataGridView1.Rows[co].Cells[2].Value.ToString();
                                }
                                else
                                {
                                    cellValue2 = "0";
                                }
                            }
                            else
                            {
                                cellValue2 = "0";
                            }
                            MyDouble = Convert.ToDouble(cellValue2);
                            cellValue2 = MyDouble.ToString("#.000");
                            lines[kfIndex + 20 + co] = Fill_Right("K-Fact" + (co + 1).ToString()) + "=" + Fill_Left(cellValue2);
                        }
                        else
                        {
                            cellValue2 = "1.000";
                            lines[kfIndex + 20 + co] = Fill_Right("K-Fact" + (co + 1).ToString()) + "=" + Fill_Left(cellValue2);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("K-Factor table has less rows than Table Points requires.");
                }

                // Both branches copy all 100 slots into lines2. A new file is written as UTF-8
                // with a byte order mark, while an existing file is replaced through
                // WriteAllLines' default UTF-8 without one.
                if (!File.Exists(tmpFile))
                {
                    for (int i = 0; i < lines2.Length; i++)
                    {
                        lines2[i] = lines[i];
                    }
                    File.WriteAllLines(tmpFile, lines2, Encoding.UTF8);
                }
                else
                {
                    for (int i = 0; i < lines2.Length; i++)
                    {
                        lines2[i] = lines[i];
                    }
                    File.WriteAllLines(tmpFile, lines2);
                }
            }
        }

        /// <summary>
        /// Refreshes the System page when pageRefresh is "Y", then, if a device is connected, reads
        /// six registers starting at 1200 to build its date and time.
        /// </summary>
        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime MyTime;
            if (pageRefresh == "Y")
            {
                RefreshConfiguration("System");
            }
            if (DeviceConnected("Y"))
            {
                var MyDateD = ReadU16(1200, 6);
                // The six registers are taken as year since 2000, month, day, hour, minute and
                // second. A failed read gives zeros, a month of 0, and is left alone.
                if (MyDateD[1] != 0)
                    MyTime = new DateTime(MyDateD[0] + 2000, MyDateD[1], MyDateD[2], MyDateD[3], MyDateD[4], MyDateD[5]);
            }
        }

        /// <summary>
        /// Loads a saved configuration into the form between DisableEvents and EnableEvents, then
        /// enables cmdTransfer; among the load handlers only this button enables it.
        /// </summary>
        private void cmdLoadFromFile_Click(object sender, EventArgs e)
        {
            DisableEvents();
            LoadConfigFromFile();
            EnableEvents();
            cmdTransfer.Enabled = true;
        }

        /// <summary>
        /// Same load as the button, for one of three parallel file menus; cmdTransfer is left as it
        /// is.
        /// </summary>
        private void fIleOpenStripMenu4_Click(object sender, EventArgs e)
        {
            DisableEvents();
            LoadConfigFromFile();
            EnableEvents();
        }

        /// <summary>
        /// Third copy of the file-open handler, behaving like fIleOpenStripMenu4_Click.
        /// </summary>
        private void fIleOpenStripMenu5_Click(object sender, EventArgs e)
        {
            DisableEvents();
            LoadConfigFromFile();
            EnableEvents();
        }

        /// <summary>
        /// The three save menu items all route to SaveConfigToFile.
        /// </summary>
        private void fileSaveStripMenu3_Click(object sender, EventArgs e)
        {
            SaveConfigToFile();
        }

        private void fileSaveStripMenu4_Click(object sender, EventArgs e)
        {
            SaveConfigToFile();
        }

        private void fileSaveStripMenu5_Click(object sender, EventArgs e)
        {
            SaveConfigToFile();
        }

        /// <summary>
        /// Reads the whole configuration from the device into the form under a wait cursor; nothing
        /// happens when DeviceConnected reports no device. The "N" and "All" arguments go to
        /// ReadConfiguration as they stand.
        /// </summary>
        private void uploadStripMenu3_Click(object sender, EventArgs e)
        {
            if (DeviceConnected("Y"))
            {
                Cursor myCursor = Cursor.Current;

                Cursor.Current = Cursors.WaitCursor;

                DisableEvents();
                // Events stay off while the read fills the controls and come back on before the
                // cursor is reset.
                ReadConfiguration("N", "All");
                EnableEvents();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Identical to uploadStripMenu3_Click, for another menu.
        /// </summary>
        private void uploadStripMenu4_Click(object sender, EventArgs e)
        {
            if (DeviceConnected("Y"))
            {
                Cursor myCursor = Cursor.Current;

                Cursor.Current = Cursors.WaitCursor;

                DisableEvents();
                ReadConfiguration("N", "All");
                EnableEvents();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Identical to uploadStripMenu3_Click, for another menu.
        /// </summary>
        private void uploadStripMenu5_Click(object sender, EventArgs e)
        {
            if (DeviceConnected("Y"))
            {
                Cursor myCursor = Cursor.Current;

                Cursor.Current = Cursors.WaitCursor;

                DisableEvents();
                ReadConfiguration("N", "All");
                EnableEvents();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the form's configuration to the device through DownloadConfigToDevice, with the
        /// wait cursor shown only while a device is connected.
        /// </summary>
        private void downloadStripMenu3_Click(object sender, EventArgs e)
        {
            if (DeviceConnected("Y"))
            {
                Cursor myCursor = Cursor.Current;

                Cursor.Current = Cursors.WaitCursor;

                DownloadConfigToDevice();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Identical to downloadStripMenu3_Click, for another menu.
        /// </summary>
        private void downloadStripMenu4_Click(object sender, EventArgs e)
        {
            if (DeviceConnected("Y"))
            {
                Cursor myCursor = Cursor.Current;

                Cursor.Current = Cursors.WaitCursor;

                DownloadConfigToDevice();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Identical to downloadStripMenu3_Click, for another menu.
        /// </summary>
        private void downloadStripMenu5_Click(object sender, EventArgs e)
        {
            if (DeviceConnected("Y"))
            {
                Cursor myCursor = Cursor.Current;

                Cursor.Current = Cursors.WaitCursor;

                DownloadConfigToDevice();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// All three print menu items build the same text report through ReadFileNew.
        /// </summary>
        private void printStripMenu3_Click(object sender, EventArgs e)
        {
            ReadFileNew();
        }

        private void printStripMenu4_Click(object sender, EventArgs e)
        {
            ReadFileNew();
        }

        private void printStripMenu5_Click(object sender, EventArgs e)
        {
            ReadFileNew();
        }

        /// <summary>
        /// Builds a printable text report of the settings and a 20-point calibration table, writes
        /// it to tmp.txt under tmpPath, replacing any earlier report, and opens it in Notepad. The
        /// slots are filled as in SaveConfigToFile, then copied into the report layout.
        /// </summary>
        private void ReadFileNew()
        {
            string[] lines = new string[100];
            string[] lines2 = new string[100];

            // p and c work as in SaveConfigToFile: p is the last used table index and c is the
            // grid's row count.
            int p = Convert.ToInt16(cmbTablePoints.Text) - 1;
            int c = dataGridView1.Rows.Count;
            string cellValue = String.Empty;
            string cellValue2 = String.Empty;
            Double MyDouble = 0.0;

            lines[0] = "Software Ver.   = " + Fill_Left(txtSoftwareVer.Text);
            lines[1] = "ID Number       = " + Fill_Left(txtIDNumber.Text);
            lines[2] = "Password        = " + Fill_Left(txtPassword.Text);
            lines[3] = "LockUnit        = " + Fill_Left(cmbLockUnit.Text);
            lines[4] = "Sample Time     = " + Fill_Left(txtSampleTime.Text);
            lines[5] = "Contract Hour   = " + Fill_Left(txtContrHour.Text);
            lines[6] = "Turbine SN      = " + Fill_Left(txtTurbineSN.Text);
            lines[7] = "FLow Units      = " + Fill_Left(cmbFLowUnits.Text);
            lines[8] = "Total Decimal   = " + Fill_Left(cmbTotalDec.Text);
            lines[9] = "Rate Time       = " + Fill_Left(cmbRateTime.Text);
            lines[10] = "Rate Decimal    = " + Fill_Left(cmbRateDecimal.Text);
            lines[11] = "Cutoff Freq.    = " + Fill_Left(txtCutoffFreq.Text);
            lines[12] = "K-Factor Dec.   = " + Fill_Left(cmbKFactorDec.Text);
            lines[13] = "Table Points    = " + Fill_Left(cmbTablePoints.Text);
            lines[14] = "Avg. K-Factor   = " + Fill_Left(txtAvgKFactor.Text);
            lines[15] = "K-Factor Method = " + Fill_Left(cmbKFMethod.Text);
            lines[16] = "Set Total Flow  = " + Fill_Left(txtSetTotFlow.Text);
            lines[18] = "Analog Low      = " + Fill_Left(txtAnalogLow.Text);
            lines[19] = "Analog High     = " + Fill_Left(txtAnalogHigh.Text);
            // Here Alarm Total sits in slot 22 and Alarm Rate in slot 23, while slots 17, 20 and
            // 21 stay empty; only slots below kfIndex reach the settings part of the report.
            lines[22] = "Alarm Total     = " + Fill_Left(txtAlarmTotal.Text);
            lines[23] = "Alarm Rate      = " + Fill_Left(txtAlarmRate.Text);
            lines[24] = "Pulse Scale     = " + Fill_Left(cmbPulseScale.Text);
            lines[25] = "K-Factor Units  = " + Fill_Left(cmbKFactorUnits.Text);
            // Comment line breaks become two spaces, so the comment prints as one line.
            lines[26] = "Comment         = " + txtComment.Text.Replace(Environment.NewLine, "  ");

            // Same row-count rule as in SaveConfigToFile, but a short table here stops the report
            // before any file is written.
            if (c - 1 > p)
            {
                // The report always has 20 frequency and 20 K-factor slots, while the save follows
                // the grid's row count.
                for (UInt16 co = 0; co <= 19; co++)
                {
                    if (co <= p)
                    {
                        // Rows 0..p are table rows here, never the grid's empty new row.
                        cellValue = dataGridView1.Rows[co].Cells[1].Value.ToString();
                        // A non-numeric cell throws here and ends the report with no file written.
                        MyDouble = Convert.ToDouble(cellValue);
                        cellValue = MyDouble.ToString("#.000");
                        lines[kfIndex + co] = Fill_Right("Freq " + (co + 1).ToString()) + "=" + Fill_Left(cellValue);
                    }
                    else
                    {
                        cellValue = "5000.000";
                        lines[kfIndex + co] = Fill_Right("Freq " + (co + 1).ToString()) + "=" + Fill_Left(cellValue);
                    }
                }
                for (UInt16 co = 0; co <= 19; co++)
                {
                    if (co <= p)
                    {
                        cellValue2 = dataGridView1.Rows[co].Cells[2].Value.ToString();
                        MyDouble = Convert.ToDouble(cellValue2);
                        cellValue2 = MyDouble.ToString("#.000");
                        lines[kfIndex + 20 + co] = Fill_Right("K-Fact" + (co + 1).ToString()) + "=" + Fill_Left(cellValue2);
                    }
                    else
                    {
                        cellValue2 = "1.000";
                        lines[kfIndex + 20 + co] = Fill_Right("K-Fact" + (co + 1).ToString()) + "=" + Fill_Left(cellValue2);
                    }
                }
            }
            else
            {
                MessageBox.Show("K-Factor table has less rows than Table Points requires.");
                return;
            }

            // The header carries the current date in the current culture's long-date form.
            lines2[0] = string.Format("{0}{1}{2,4:D}", Space(22) + "Lanrovan Flow Controls, Inc.", Space(7) + "Date: ", DateTime.Now);
            lines2[1] = string.Format("{0}", "  ");
            lines2[2] = string.Format("{0}{1}", "               Device Configuration Settings for ", txtIDNumber.Text);
            lines2[3] = string.Format("{0}", "  ");
            lines2[4] = string.Format("{0}", "Device Settings");
            lines2[5] = string.Format("{0}", "---------------------------------------------------------");
            lines2[6] = lines[99];
            for (int i = 0; i <= kfIndex - 1; i++)
            {
                lines2[7+i] = lines[i];
            }
            lines2[kfIndex + 7] = string.Format("{0}", " ");
            lines2[kfIndex + 8] = string.Format("{0}", "Flow Meter Calibration Table: ");
            lines2[kfIndex + 9] = string.Format("{0}", "---------------------------------------------------------");

            lines2[kfIndex + 10] = string.Format("{0}{1}{2}{3}", "Frequency (Hz)", Space(8) + "K-Factors (pulses/", cmbKFactorUnits.Text, ")");
            // Each table row takes the text after "=" in the frequency and K-factor slots, which
            // is the ten-character right-aligned value, and pads the frequency to 28 characters so
            // the K-factors line up under their heading.
            for (int i = 0; i < 20; i++)
            {
                if (lines[kfIndex + i] != null)
                {
                    cellValue = lines[kfIndex + i].Substring(lines[kfIndex + i].IndexOf("=") + 1);
                }
                else
                {
                    cellValue = "";
                }
                if (lines[kfIndex + 20 + i] != null)
                {
                    cellValue2 = lines[kfIndex + 20 + i].Substring(lines[kfIndex + 20 + i].IndexOf("=") + 1);
                }
                else
                {
                    cellValue2 = "";
                }
                // Example: the frequency field "  5000.000" is ten characters long, so 18 spaces
                // follow before the K-factor field.
                lines2[kfIndex + 11 + i] = string.Format("{0}{1}{2}", cellValue, Space(28 - cellValue.Length), cellValue2);
            }

            // Rows kfIndex + 31 to kfIndex + 34 stay null and print as empty lines before the
            // comment and sign-off block; the last row used, kfIndex + 40, must stay below 100.
            lines2[kfIndex + 35] = string.Format("{0}", " ");
            lines2[kfIndex + 36] = string.Format("{0}", "Comments: Place for comments here");
            lines2[kfIndex + 37] = string.Format("{0}", " ");
            lines2[kfIndex + 38] = string.Format("{0}", " ");
            lines2[kfIndex + 39] = string.Format("{0}", " ");
            lines2[kfIndex + 40] = string.Format("{0}{1}{2}", "Date ____________ ", Space(10), "Initials _____________");

            // A StreamWriter given only a path overwrites tmp.txt as UTF-8, and null entries in
            // lines2 come out as empty lines.
            using (StreamWriter outputFile = new StreamWriter(tmpPath + "\\tmp.txt"))
            {
                foreach (string line in lines2)
                {
                    outputFile.WriteLine(line);
                }
            }

            // Notepad is started with the report path as its argument, and the method does not
            // wait for it to close.
            Process.Start("notepad.exe", tmpPath + "\\tmp.txt");
        }
        /// <summary>
        /// Builds a report of the same kind with a 12-point table at fixed slots, 27 to 38 for
        /// frequencies and 39 to 50 for K-factors, laid out in 64 lines.
        /// </summary>
        private void ReadFileNew_prev()
        {
            string[] lines = new string[65];
            string[] lines2 = new string[64];

            int p = Convert.ToInt16(cmbTablePoints.Text) - 1;
            int c = dataGridView1.Rows.Count;
            string cellValue = String.Empty;
            string cellValue2 = String.Empty;
            Double MyDouble = 0.0;

            lines[0] = "Software Ver.   = " + Fill_Left(txtSoftwareVer.Text);
            lines[1] = "ID Number       = " + Fill_Left(txtIDNumber.Text);
            lines[2] = "Password        = " + Fill_Left(txtPassword.Text);
            lines[3] = "LockUnit        = " + Fill_Left(cmbLockUnit.Text);
            lines[4] = "Sample Time     = " + Fill_Left(txtSampleTime.Text);
            lines[6] = "Turbine SN      = " + Fill_Left(txtTurbineSN.Text);
            lines[7] = "FLow Units      = " + Fill_Left(cmbFLowUnits.Text);
            lines[8] = "Total Decimal   = " + Fill_Left(cmbTotalDec.Text);
            lines[9] = "Rate Time       = " + Fill_Left(cmbRateTime.Text);
            lines[10] = "Rate Decimal    = " + Fill_Left(cmbRateDecimal.Text);
            lines[12] = "K-Factor Dec.   = " + Fill_Left(cmbKFactorDec.Text);
            lines[13] = "Table Points    = " + Fill_Left(cmbTablePoints.Text);
            lines[14] = "Avg. K-Factor   = " + Fill_Left(txtAvgKFactor.Text);
            lines[15] = "K-Factor Method = " + Fill_Left(cmbKFMethod.Text);
            lines[16] = "Set Total Flow  = " + Fill_Left(txtSetTotFlow.Text);
            lines[18] = "Analog Low      = " + Fill_Left(txtAnalogLow.Text);
            lines[19] = "Analog High     = " + Fill_Left(txtAnalogHigh.Text);
            lines[22] = "Alarm Total     = " + Fill_Left(txtAlarmTotal.Text);
            lines[23] = "Alarm Rate      = " + Fill_Left(txtAlarmRate.Text);
            lines[24] = "Pulse Scale     = " + Fill_Left(cmbPulseScale.Text);
            lines[25] = "K-Factor Units  = " + Fill_Left(cmbKFactorUnits.Text);
            lines[26] = "Comment         = " + txtComment.Text.Replace(Environment.NewLine, "  ");

            // Here the table check is c >= p, and empty cells are kept as empty text instead of
            // being turned into zero.
            if (c >= p)
            {
                for (UInt16 co = 0; co <= 11; co++)
                {
                    if (co <= p)
                    {
                        cellValue = dataGridView1.Rows[co].Cells[1].Value.ToString();

                        if (cellValue != "")
                        {
                            MyDouble = Convert.ToDouble(cellValue);
                            cellValue = MyDouble.ToString("#.000");
                        }
                        lines[27 + co] = Fill_Right("Freq " + (co + 1).ToString()) + "=" + Fill_Left(cellValue);
                    }
                    else
                    {
                        cellValue = "5000.000";
                        lines[27 + co] = Fill_Right("Freq " + (co + 1).ToString()) + "=" + Fill_Left(cellValue);
                    }
                }
                for (UInt16 co = 0; co <= 11; co++)
                {
                    if (co <= p)
                    {
                        cellValue2 = dataGridView1.Rows[co].Cells[2].Value.ToString();
                        if (cellValue2 != "")
                        {
                            MyDouble = Convert.ToDouble(cellValue2);
                            cellValue2 = MyDouble.ToString("#.000");
                        }
                        lines[39 + co] = Fill_Right("K-Fact" + (co + 1).ToString()) + "=" + Fill_Left(cellValue2);
                    }
                    else
                    {
                        cellValue2 = "1.000";
                        lines[39 + co] = Fill_Right("K-Fact" + (co + 1).ToString()) + "=" + Fill_Left(cellValue2);
                    }
                }
            }
            else
            {
                MessageBox.Show("K-Factor table has less rows than Table Points requires.");
                return;
            }

            lines2[0] = string.Format("{0}{1}{2,4:D}", Space(15) + "Lanrovan Flow Controls, Inc.", Space(7) + "Date: ", DateTime.Now);
            lines2[1] = string.Format("{0}", "  ");
            lines2[2] = string.Format("{0}{1}", "               Device Configuration Settings for ", txtIDNumber.Text);
            lines2[3] = string.Format("{0}", "  ");
            lines2[4] = string.Format("{0}", "Device Settings");
            lines2[5] = string.Format("{0}", "---------------------------------------------------------");
            for (int i = 0; i <= 26; i++)
            {
                lines2[6 + i] = lines[i];
            }
            lines2[33] = string.Format("{0}", " ");
            lines2[34] = string.Format("{0}", "Flow Meter Calibration Table: ");
            lines2[35] = string.Format("{0}", "---------------------------------------------------------");
            lines2[37] = string.Format("{0}{1}{2}{3}", "Frequency (Hz)", Space(8) + "K-Factors (pulses/", cmbKFactorUnits.Text, ")");
            // Each row pairs the whole frequency line, label included, with the whole K-factor
            // line. A 21-character "Freq 1" line gets 7 spaces to reach 28.
            for (int i = 0; i < 12; i++)
            {
                cellValue = lines[27 + i];
                cellValue2 = lines[39 + i];
                lines2[38 + i] = string.Format("{0}{1}{2}", cellValue, Space(28 - cellValue.Length), cellValue2);
            }
            
            lines2[51] = string.Format("{0}", " ");
            lines2[53] = string.Format("{0}", " ");
            lines2[54] = string.Format("{0}", " ");
            lines2[55] = string.Format("{0}", " ");
            lines2[56] = string.Format("{0}{1}{2}", "Date ____________ ", Space(10), "Initials _____________");

            using (StreamWriter outputFile = new StreamWriter(tmpPath + "\\tmp.txt"))
            {
                foreach (string line in lines2)
                {
                    outputFile.WriteLine(line);
                }
            }

            Process.Start("notepad.exe", tmpPath + "\\tmp.txt");
        }

        /// <summary>
        /// Returns Repeat spaces. A negative count gives an empty string, which lets Fill_Left,
        /// Fill_Right and the table padding accept text longer than their field.
        /// </summary>
        private string Space(int Repeat)
        {
            string tmpSpace = new String(' ', Math.Max(Repeat, 0));
            return tmpSpace;
        }

        /// <summary>
        /// Trims xStr and right-aligns it in a ten-character field: "12.5" becomes six spaces
        /// followed by 12.5. Longer text is returned trimmed but not cut.
        /// </summary>
        private string Fill_Left(string xStr)
        {
            string tmpFill = Space(10-xStr.Trim().Length) + xStr.Trim();
            return tmpFill;
        }

        /// <summary>
        /// Trims xStr and left-aligns it in ten characters: "K-Fact12" gets two trailing spaces.
        /// </summary>
        private string Fill_Right(string xStr)
        {
            string tmpFill = xStr.Trim() + Space(10 - xStr.Trim().Length);
            return tmpFill;
        }

        /// <summary>
        /// Prints stringToPrint page by page. Each call draws what fits inside the margins, removes
        /// exactly those characters from the shared field and asks for another page while text
        /// remains, so stringToPrint must be set before printing starts and is empty afterwards.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int charactersOnPage = 0;
            int linesPerPage = 0;

            // MeasureString counts the characters that fit using the same font, area and format as
            // DrawString, so the cut matches what was drawn.
            e.Graphics.MeasureString(stringToPrint, this.Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out charactersOnPage, out linesPerPage);
            e.Graphics.DrawString(stringToPrint, this.Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);

            stringToPrint = stringToPrint.Substring(charactersOnPage);

            e.HasMorePages = stringToPrint.Length > 0;
        }


        /// <summary>
        /// Marks a text box as edited by turning its text red on any other key, and moves focus
        /// forward on Enter or Down and backward on Up. Resetting lostFocusDone here lets the next
        /// tb_LostFocus handle the edit.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            lostFocusDone = "N";
            var tb = (TextBox)sender;
            // Tab is in this set, so it neither colours the text nor moves focus from here.
            if (e.KeyChar == (char)Keys.Enter |
                e.KeyChar == (char)Keys.Tab |
                e.KeyChar == (char)Keys.Down |
                e.KeyChar == (char)Keys.Up)
            {
                if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Down)
                {
                    // With the wrap argument set, SelectNextControl goes from the last tab stop
                    // back to the first.
                    SelectNextControl((Control)sender, true, true, true, true);
                }
                if (e.KeyChar == (char)Keys.Up)
                {
                    SelectNextControl((Control)sender, false, true, true, true);
                }
            }
            else
            {
                tb.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Validates and sends an edited text box value when focus leaves it. Only red text with
        /// lostFocusDone at "N" gets through, and the finally block sets lostFocusDone to "Y", so
        /// an edit is handled once until the next key press.
        /// </summary>
        private void tb_LostFocus(object sender, EventArgs e)
        {
            double MVal = 0;
            double MyEq = 0;
            UInt16 tmpReg;
            string tmpVal;
            string tmpType;
            string tbValue = string.Empty;
            string[] tbValue1;
            UInt32 regTypeBytes;
            decimal Minimum = 0;
            decimal Maximum = 0;
            decimal Value = 0;
            byte[] tmpByte;
            UInt16 tmpKL;

            if (lostFocusDone == "N")
            {
                var tb = (TextBox)sender;
                if (tb.ForeColor == Color.Red)
                {
                    // The pattern accepts an optional sign and digits with at most one decimal
                    // point, such as -12, +0.5 or .5, but not 5. or 1e3; a mismatch throws and
                    // goes to the catch.
                    RegexStringValidator MyValidate = new RegexStringValidator(@"^[-+]?[0-9]*\.?[0-9]+$");
                    try
                    {
                        MyValidate.Validate(tb.Text);
                        // For the average K-factor the value later sent is the converted text of
                        // txtAvgKFactorGal, not the typed text.
                        if (tb.Name == "txtAvgKFactor")
                        {
                            MyEq = 1;
                            if (cmbKFactorUnits.Text == "gal")
                            {
                                txtAvgKFactorGal.Text = txtAvgKFactor.Text;
                            }
                            else
                            {
                                // txtAvgKFactor is divided by MyEq: with bbl, 420 / 42.0000000168
                                // gives 10.000 at three decimals. Units without a case of their
                                // own keep MyEq at 1.
                                switch (cmbKFactorUnits.Text)
                                {
                                    case "gal":
                                        MyEq = 1;
                                        break;
                                    case "bbl":
                                        MyEq = 42.0000000168;
                                        break;
                                    case "Liters":
                                        MyEq = 0.2641728747292228;
                                        break;
                                    case "lb":
                                        MyEq = 1;
                                        break;
                                    case "kg":
                                        MyEq = 1;
                                        break;
                                    case "acf":
                                        MyEq = 7.480550568521844;
                                        break;
                                    case "scf":
                                        MyEq = 1;
                                        break;
                                    case "m3":
                                        MyEq = 264.1728747292228;
                                        break;
                                    case "nm3":
                                        MyEq = 1;
                                        break;
                                }
                                MVal = Convert.ToDouble(txtAvgKFactor.Text) / MyEq;
                                // K-Factor Dec. selects 0 to 3 decimals; any other text leaves
                                // txtAvgKFactorGal unchanged.
                                switch (cmbKFactorDec.Text)
                                {
                                    case "0":
                                        txtAvgKFactorGal.Text = string.Format("{0:0.}", MVal);
                                        break;
                                    case "1":
                                        txtAvgKFactorGal.Text = string.Format("{0:0.0}", MVal);
                                        break;
                                    case "2":
                                        txtAvgKFactorGal.Text = string.Format("{0:0.00}", MVal);
                                        break;
                                    case "3":
                                        txtAvgKFactorGal.Text = string.Format("{0:0.000}", MVal);
                                        break;
                                }
                            }
                        }
                        // The control's name leads to its register in tbList, the register to its
                        // type name in regDef, and the type to its byte count in regTypes; a name
                        // missing from tbList throws into the catch.
                        tmpReg = tbList[tb.Name];
                        tmpType = regDef[tmpReg];
                        regTypeBytes = regTypes[tmpType];

                        // The regLimit text is split at its first "-": the part before is the
                        // minimum, the rest the maximum. For registers 4013 and 4014 the maximum
                        // is a comma list indexed by Rate Decimal, for 7011 by Total Decimal: with
                        // "0-100,10" and 1 decimal, tbValue1 is {"100","10"} and the maximum is
                        // 10.
                        tmpVal = regLimit[tmpReg];
                        string tmpV = tmpVal.Substring(0, tmpVal.IndexOf("-"));
                        string tmpL = tmpVal.Substring(tmpVal.IndexOf("-") + 1);
                        tbValue1 = tmpVal.Substring(tmpVal.IndexOf("-") + 1).Split(char.Parse(","));
                        if (tmpReg == 4013 || tmpReg == 4014)
                        {
                            tmpL = tbValue1[Convert.ToInt16(cmbRateDecimal.Text)];
                        }
                        if (tmpReg == 7011)
                        {
                            tmpL = tbValue1[Convert.ToInt16(cmbTotalDec.Text)];
                        }
                        Minimum = Convert.ToDecimal(tmpV);
                        Maximum = Convert.ToDecimal(tmpL);
                        // The range test uses the typed text even for the average K-factor, whose
                        // sent value is the converted one.
                        Value = Convert.ToDecimal(tb.Text.Trim());
                        if ((Value > Maximum) || (Value < Minimum))
                        {
                            MessageBox.Show(tb.Name + " value is outside allowable limits of " + tmpV + "-" + tmpL);
                            // When connected, an out-of-range value is replaced by the device's
                            // current register value; otherwise the red text stays in the box.
                            if (devicePresent == "Y" && isConnected)
                            {
                                tmpReg = tbList[tb.Name];
                                tb.Text = ReadOneRegister(tmpReg, 1);
                                tb.ForeColor = Color.Black;
                            }
                            else
                            {
                                MessageBox.Show("No Device or Device not connected.");
                            }
                            lostFocusDone = "Y";
                            return;
                        }
                        // The value is converted to the register's type and its bytes reversed so
                        // the high byte comes first on a little-endian host: 300 as U16 gives 0x01
                        // 0x2C. U16 and U32 go through signed conversions, so text above 32767 or
                        // 2147483647 throws into the catch.
                        tmpByte = new byte[regTypeBytes];
                        if (tb.Name == "txtAvgKFactor")
                        {
                            tbValue = txtAvgKFactorGal.Text;
                        }
                        else
                        {
                            tbValue = tb.Text;
                        }
                        switch (tmpType)
                        {
                            case "U16":
                                Int16 X16 = Convert.ToInt16(tbValue);
                                tmpByte = BitConverter.GetBytes(X16);
                                Array.Reverse(tmpByte);
                                break;
                            case "U32":
                                Int32 X32 = Convert.ToInt32(tbValue);
                                tmpByte = BitConverter.GetBytes(X32);
                                Array.Reverse(tmpByte);
                                break;
                            case "FP32":
                                // FP32 parses with the invariant culture, while the other types
                                // use the current culture.
                                float Z32 = float.Parse(tbValue, System.Globalization.CultureInfo.InvariantCulture);
                                tmpByte = BitConverter.GetBytes(Z32);
                                Array.Reverse(tmpByte);
                                break;
                            case "FP64":
                                double X64 = Convert.ToDouble(tbValue);
                                tmpByte = BitConverter.GetBytes(X64);
                                Array.Reverse(tmpByte);
                                break;
                        }

                        // Without a connected device nothing is written, yet the text still turns
                        // black.
                        if (devicePresent == "Y" && isConnected)
                        {
                            LanrovanWrite(tmpReg, 1, tmpByte, tbValue);
                        }
                        tb.ForeColor = Color.Black;
                        // With ConfirmWrite set to Y in the application settings, this message
                        // follows each accepted value.
                        if (System.Configuration.ConfigurationManager.AppSettings["ConfirmWrite"] == "Y")
                        {
                            MessageBox.Show(tb.Name + " = " + tbValue + " downloaded to Register# = " + tbList[tb.Name]);
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from the try block lands here, including failed lookups
                        // and device writes, and is reported as not numeric; tbValue is still
                        // empty if the failure came before it was set.
                        MessageBox.Show(tb.Name + " value " + tbValue + " is not numeric.");
                        if (devicePresent == "Y" && isConnected)
                        {
                            tmpKL = tbList[tb.Name];
                            tb.Text = ReadOneRegister(tmpKL, 1);
                            tb.ForeColor = Color.Black;
                        }
                        else
                        {
                            MessageBox.Show("No Device or Device not connected.");
                        }
                    }
                    finally
                    {
                        lostFocusDone = "Y";
                    }
                }
            }
        }

        /// <summary>
        /// Writes the chosen item's code to the combo's register: the item's Value, or for Table
        /// Points the number shown. K-factor units have no register; the table is rescaled instead.
        /// </summary>
        private void cb_Changed(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;
            if (cb.Name == "cmbKFactorUnits")
            {
                ConvertKFactorTable(cb.Text, false, false);
                return;
            }
            // A negative index means no item is selected, as when the text is cleared, and nothing
            // is sent.
            if (cb.SelectedIndex < 0)
                return;
            UInt16 tmpReg = tbList[cb.Name];
            // Example: Table Points showing 12 sends 12. For other combos the Unit's Value text
            // must parse as a 16-bit integer, or the conversion below throws.
            string cbValue = cb.Name == "cmbTablePoints" ? cb.Text : ((HitXCommon.Unit)cb.SelectedItem).Value;
            byte[] tmpByte = BitConverter.GetBytes(Convert.ToInt16(cbValue));
            // Reversing puts the high byte first on a little-endian host, so 12 goes out as 0x00
            // 0x0C.
            Array.Reverse(tmpByte);
            if (devicePresent == "Y" && isConnected)
            {
                LanrovanWrite(tmpReg, 1, tmpByte, cbValue);
            }
        }
    }
}
