/*
 * Loads a device configuration from a text file the user picks into this settings form's controls
 * and K-factor tables. LoadConfigFromFile remembers the last folder in a small text file under
 * savePath. It reads the chosen file and fills the control named by the template entry at the same
 * index with the text after the line's first '='. The output radio buttons are set to match, and
 * the frequency and K-factor lines from kfIndex on fill a table bound to dataGridView1, with a
 * copy bound to dataGridView2. DisableEvents and EnableEvents let code fill the text boxes and
 * combos without running their edit handlers.
 */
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
        /// Each byte becomes two uppercase hex digits plus a space, so {0x0A, 0xFF} gives "0A FF "
        /// with a trailing space. An empty array gives an empty string.
        /// </summary>
        private string ByteArrayToHexString(byte[] data)
        {
            // The capacity is exact, because every byte adds three characters.
            StringBuilder sb = new StringBuilder(data.Length * 3);
            // Convert.ToString(b, 16) gives lowercase digits without a leading zero: 10 gives "a",
            // which is padded to "0a" and then to "0a ".
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            // The case change happens once at the end, turning "0a ff " into "0A FF ".
            return sb.ToString().ToUpper() ;
        }


        /// <summary>
        /// Detaches the text box and combo handlers so the fields can be filled in code without
        /// triggering edits. Removing a handler that isn't attached does nothing.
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

            // A freshly created delegate still removes the attached one, because delegates compare
            // equal when they have the same target and method.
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
        /// Reattaches the handlers that DisableEvents removed, one copy of each however often it
        /// is called.
        /// </summary>
        private void EnableEvents()
        {
            // Removing first is what keeps the handler count at one. Without it, a second call
            // would make tb_KeyPress run twice per key.
            DisableEvents();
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
        /// This relies on savePath, template and kfIndex already being set. Each template entry
        /// must name a control that exists on the form. If the dialog is cancelled, nothing is
        /// loaded and the remembered folder is left as it was.
        /// </summary>
        private void LoadConfigFromFile()
        {
            string locLine;
            string fPath = string.Empty;
            // This file holds only the folder of the last chosen file, on its first line.
            string filePathName = savePath + "\\tmp\\ConfigFileLastPath.txt";
            StreamReader objSReader;
            if (File.Exists(filePathName))
            {
                objSReader = new StreamReader(filePathName);
                // An empty file makes ReadLine return null, so the dialog falls back to savePath.
                if ((locLine = objSReader.ReadLine()) != null)
                {
                    fPath = locLine;
                }
                else
                {
                    fPath = savePath;
                }
                // The reader is closed here, before this same file is rewritten once a file is
                // chosen.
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
            // With this set, the process's current directory is restored when the dialog closes.
            objop.RestoreDirectory = true;

            string strID = string.Empty;

            if (objop.ShowDialog() == DialogResult.OK)
            {
                // PerformStep runs once per template entry. The bar's value never goes past
                // Maximum, however many entries there are.
                ProgressBar2.Minimum = 1;
                ProgressBar2.Maximum = 20;
                ProgressBar2.Value = 1;
                ProgressBar2.Step = 1;

                string saveFile = Path.GetFullPath(objop.FileName);
                fPath = System.IO.Path.GetDirectoryName(saveFile);
                // The folder is saved before the compatibility check, so an incompatible file
                // still becomes the next starting folder.
                System.IO.File.WriteAllText(@filePathName, fPath);

                // Array assignment copies only the reference, so this is the template array
                // itself.
                string[] strIARR = template;
                string[] lines = System.IO.File.ReadAllLines(System.IO.Path.GetFullPath(objop.FileName), Encoding.UTF8);
                // The first line is checked for compatibility, and the file must hold every slot
                // up to the last K-factor line.
                if (lines.Length < kfIndex + 40 || !lines[0].Contains("Software Ver."))
                {
                    // The load stops before any control is changed.
                    MessageBox.Show("The requested file is not compatible with " +
                        "this version of Device Configuration.");
                    return;
                }
                // The radio buttons are checked below to show the file's outputs; their write
                // handler is detached meanwhile, as in ReadConfiguration.
                RadioButton[] outputButtons = { rbAnalogOut1, rbAnalogOut2, rbAnalogOut3, rbAnalogOut4, rbAlarmOut0, rbAlarmOut1, rbAlarmOut2, rbAlarmOut4, rbAlarmOut5 };
                // These radio buttons are the ones the switch statements below can check.
                foreach (RadioButton rb in outputButtons)
                    rb.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                // Index i pairs template[i] with lines[i]. For a line such as "Flow Units = gal",
                // the value is "gal". A line with no '=' gives IndexOf of -1, so the whole trimmed
                // line is taken.
                for (int i = 0; i < strIARR.Length; i++)
                {
                    // Controls.Find searches nested containers and takes the first match. If no
                    // control has the name, indexing [0] throws.
                    if (strIARR[i].Contains("txt"))
                    {
                        // A comment is stored on one line with the sequence " \n " standing for
                        // each line break. That sequence is turned back into real line breaks
                        // here.
                        if (strIARR[i].Contains("txtComment"))
                        {
                            strID = lines[i].Substring(lines[i].IndexOf("=") + 1).Trim();
                            // Empty values leave the control's current text unchanged, here and in
                            // the other branches.
                            if (strID.Length > 0)
                                this.Controls.Find(strIARR[i], true)[0].Text = strID.Replace(" \\n ", Environment.NewLine);
                        }
                        else
                        {
                            strID = lines[i].Substring(lines[i].IndexOf("=") + 1).Trim();
                            if (strID.Length > 0)
                            {
                                this.Controls.Find(strIARR[i], true)[0].Text = strID;
                                // The gallon-based K-factor box is given the same raw text.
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
                            this.Controls.Find(strIARR[i], true)[0].Text = strID;
                            // The combo keeps the file's text, and a matching radio button is
                            // checked as well. Values other than these four leave the radio
                            // buttons as they were.
                            if (strIARR[i].Contains("cmbAnalogOut"))
                            {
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
                            // Alarm values are matched exactly and case-sensitively. Any other
                            // value checks no button.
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
                // The handler is reattached only after every button has been set, so loading
                // writes nothing back.
                foreach (RadioButton rb in outputButtons)
                    rb.CheckedChanged += new EventHandler(radioButton_CheckedChanged);

                // The row count comes from the combo just filled from the file. Text that is not a
                // number makes Convert.ToInt16 throw.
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
                    // Frequencies occupy 20 slots from kfIndex, and their K-factors sit 20 lines
                    // later. For example, row 0 reads lines[kfIndex] and lines[kfIndex + 20],
                    // while row 19 reads lines[kfIndex + 19] and lines[kfIndex + 39]. The length
                    // check covers up to 20 rows.
                    strFreq = lines[kfIndex + intIdx].Substring(lines[kfIndex + intIdx].IndexOf("=") + 1).Trim(); //Frequency entries start at kfIndex
                    strKfact = lines[kfIndex + 20 + intIdx].Substring(lines[kfIndex + 20 + intIdx].IndexOf("=") + 1).Trim(); //K-factor entries start 20 lines after the frequencies

                    DataRow drA = tblA.NewRow();
                    // The Nbr column is 1-based, so the first row shows "1".
                    drA[0] = (intIdx + 1).ToString(); //Character
                    drA[1] = strFreq.ToString(); //Character
                    drA[2] = strKfact.ToString(); //Character
                    tblA.Rows.Add(drA);
                    // Each added row is marked unchanged, so the table starts with no pending
                    // edits.
                    tblA.AcceptChanges();
                }
                // The grid columns bind by name to Nbr, Frequency and KFactor.
                dataGridView1.Columns[0].DataPropertyName = tblA.Columns[0].ColumnName;
                dataGridView1.Columns[1].DataPropertyName = tblA.Columns[1].ColumnName;
                dataGridView1.Columns[2].DataPropertyName = tblA.Columns[2].ColumnName;
                dataGridView1.DataSource = tblA;

                // Copy duplicates both structure and rows. Converting dtKFactor therefore leaves
                // tblA, and dataGridView1, showing the values as read from the file.
                dtKFactor = tblA.Copy();
                dataGridView2.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
                dataGridView2.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
                dataGridView2.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;
                dataGridView2.DataSource = dtKFactor;
                
                // A DeviceType of "0" gets a per-gallon header, and any other value gets the
                // per-acf one.
                if (DeviceType == "0") //4300CE (TurboFlex)
                { dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/gal)"; }
                else //(DeviceType == "1")
                { dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/acf)"; }


                // The copied table is converted using the units just loaded into cmbKFactorUnits.
                ConvertKFactorTable(cmbKFactorUnits.Text, false,true);
                // This message appears only after every control and both grids have been filled
                // and the conversion has run.
                MessageBox.Show("DevConfig Configuration was loaded from file successfully");
            }
        }
    }
}
