/*
 * Manages the K-factor calibration table on the settings form: it reads the table from device
 * registers, loads it from an Excel sheet, restores a default table, and rescales K-factors
 * between the unit chosen in cmbKFactorUnits and the device's base unit. Two grids are kept side
 * by side. dataGridView1 shows the table in the selected unit, and dataGridView2 is bound to the
 * separate copy dtKFactor holding the other unit. GetConversionFactor supplies the multiplier for
 * each unit and direction, and ConvertKFactorTable and MoveGrid1ToGrid2InGallons apply it row by
 * row. cmbTablePoints sets how many rows are processed, cmbKFactorDec sets how many decimals
 * K-factors show, and WriteOneRegister sends the point count to register 2008 as big-endian bytes.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.IO.Ports;
using System.IO;
using System.Data;

using U16 = System.UInt16;

using HitXCommon;
using System.Windows.Forms.DataVisualization.Charting;

namespace HitXMaster
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Converts the average K-factor and the table rows with the factor from
        /// GetConversionFactor and returns that factor. The third argument picks the direction.
        /// With true, rows are read from dataGridView2 and written back to dataGridView2. With
        /// false, rows are read from dataGridView2 and written into dataGridView1.
        /// </summary>
        private double ConvertKFactorTable(string KFactorUnit, bool onlyConversionFactor, bool fromUnitToGallons)
        {

            // The wait cursor is undone on both return paths below. Any new early return must
            // restore it too. Events are left to the callers' DisableEvents/EnableEvents pair.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            double conversionFactor = 1;

            string currKFactorUnit;
            // An empty unit argument means the unit currently shown in cmbKFactorUnits is used.
            if (KFactorUnit == "")
                currKFactorUnit = cmbKFactorUnits.Text;
            else
                currKFactorUnit = KFactorUnit;

            // The boolean direction flag only selects which of two reciprocal factors comes back.
            // The multiplication below is the same either way.
            conversionFactor = GetConversionFactor(DeviceType, currKFactorUnit, fromUnitToGallons);

            // Callers that only need the factor get it without any text box or grid being touched.
            if (onlyConversionFactor)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return conversionFactor;
            }

            // This is the index of the last row, not a count. A table-points text of "20" gives
            // 19, and the loop below runs from 0 through 19. Text that is not a number makes
            // Convert.ToInt16 throw.
            int numOfPoints = (System.Convert.ToInt16(cmbTablePoints.Text) - 1);

            int dataGridRows = dataGridView1.Rows.Count;
            string frequency = string.Empty;
            string kfactor = string.Empty;
            float freq = 0;
            double kfac = 0;

            if (txtAvgKFactor.Text == "")
            {
                txtAvgKFactor.Text = "0.0";
                txtAvgKFactorGal.Text = "0.0";
            }

            // The base-unit box is derived from the selected-unit box. kfac is then reloaded from
            // the unscaled box, so the decimal switch below reformats the selected-unit value and
            // not the product. For example, with a factor of 7.480519481, an average of 2 gives
            // 14.961 in txtAvgKFactorGal while txtAvgKFactor stays 2.
            if (fromUnitToGallons)
            {
                kfac = System.Convert.ToDouble(txtAvgKFactor.Text) * conversionFactor;
                txtAvgKFactorGal.Text = string.Format("{0:0.000}", kfac);
                kfac = System.Convert.ToDouble(txtAvgKFactor.Text);
            }
            else
            {
                // This is the reverse direction: the selected-unit box is recomputed from the
                // base-unit box and then reloaded as a number for reformatting.
                kfac = System.Convert.ToDouble(txtAvgKFactorGal.Text) * conversionFactor;
                txtAvgKFactor.Text = string.Format("{0:0.000}", kfac);
                kfac = System.Convert.ToDouble(txtAvgKFactor.Text);
            }

            // Only txtAvgKFactor follows the chosen decimals. txtAvgKFactorGal keeps the three
            // decimals it was given above. Any decimals text other than 0 to 3 falls to three
            // decimals.
            switch (cmbKFactorDec.Text)
            {
                case "0":
                    txtAvgKFactor.Text = string.Format("{0:0.}", kfac);
                    break;
                case "1":
                    txtAvgKFactor.Text = string.Format("{0:0.0}", kfac);
                    break;
                case "2":
                    txtAvgKFactor.Text = string.Format("{0:0.00}", kfac);
                    break;
                case "3":
                    txtAvgKFactor.Text = string.Format("{0:0.000}", kfac);
                    break;
                default:
                    txtAvgKFactor.Text = string.Format("{0:0.000}", kfac);
                    break;
            }

            // The grid must have more rows than the highest index plus one. With 20 points,
            // numOfPoints is 19, so dataGridView1 needs at least 21 rows before any row is
            // converted.
            if (dataGridRows - 1 > numOfPoints)
            {

                for (U16 i = 0; i <= numOfPoints; i++)
                {

                    // The source is always dataGridView2, whatever the direction. Each cell must
                    // hold a value, or the ToString call throws.
                    frequency = dataGridView2.Rows[i].Cells[1].Value.ToString();
                    kfactor = dataGridView2.Rows[i].Cells[2].Value.ToString();

                    // Cell text is parsed with the invariant culture, so a period is expected as
                    // the decimal separator.
                    freq = float.Parse(frequency, System.Globalization.CultureInfo.InvariantCulture);
                    kfac = float.Parse(kfactor, System.Globalization.CultureInfo.InvariantCulture);

                    // Both branches multiply by the same factor, because the direction is already
                    // built into conversionFactor.
                    if (fromUnitToGallons)
                    {
                        kfac = kfac * conversionFactor;
                    }
                    else
                    {
                        kfac = kfac * conversionFactor;
                    }

                    // Frequency is always written with three decimals, and only the K-factor
                    // follows cmbKFactorDec. For example, 12.3456 with decimals "2" becomes
                    // "12.35".
                    switch (cmbKFactorDec.Text)
                    {
                        case "0":
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.}", kfac);
                            break;
                        case "1":
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.0}", kfac);
                            break;
                        case "2":
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.00}", kfac);
                            break;
                        case "3":
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.000}", kfac);
                            break;
                        default:
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.000}", kfac);
                            break;
                    }


                    // With direction true, the scaled values replace the source rows in
                    // dataGridView2. With false, they fill dataGridView1, leaving dataGridView2 as
                    // it was.
                    if (fromUnitToGallons)
                    {
                        dataGridView2.Rows[i].Cells[1].Value = frequency.ToString();
                        dataGridView2.Rows[i].Cells[2].Value = kfactor.ToString();
                    }
                    else
                    {
                        dataGridView1.Rows[i].Cells[1].Value = frequency.ToString();
                        dataGridView1.Rows[i].Cells[2].Value = kfactor.ToString();
                    }
                }

                // The header of the selected-unit grid is relabelled with the current unit, even
                // when a different unit was passed in as the argument.
                dataGridView1.Columns[2].HeaderText = "K-Factor (Pulses/" + cmbKFactorUnits.Text + ")";

            }
            else
            {
                // When this branch is taken, no grid cell changes, but the average-K-factor boxes
                // above have already been rewritten.
                System.Windows.Forms.MessageBox.Show("K-Factor table has less rows than Table Points requires.");
            }

            // The cursor is reset here as well as on the early return above, including after the
            // message box path.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return conversionFactor;
        }

        /// <summary>
        /// Scales the rows of dataGridView2 in place with the factor for the direction true, and
        /// recomputes txtAvgKFactorGal from txtAvgKFactor. Because the rows are both read from and
        /// written to dataGridView2, each call applies the factor to the values left by the call
        /// before.
        /// </summary>
        private void MoveGrid1ToGrid2InGallons(string KFactorUnit)
        {

            double conversionFactor = 1;
            string currKFactorUnitIn2;
            if (KFactorUnit == "")
                currKFactorUnitIn2 = cmbKFactorUnits.Text;
            else
                currKFactorUnitIn2 = KFactorUnit;

            // The direction is fixed to true here, unlike ConvertKFactorTable, which takes it as a
            // parameter.
            conversionFactor = GetConversionFactor(DeviceType, currKFactorUnitIn2, true);


            // As in ConvertKFactorTable, this is the last row index, so "20" gives 19.
            int numOfPoints = (System.Convert.ToInt16(cmbTablePoints.Text) - 1);

            int dataGridRows = dataGridView1.Rows.Count;
            string frequency = string.Empty;
            string kfactor = string.Empty;
            float freq = 0;
            double kfac = 0;

            // There is no empty-text guard here, so txtAvgKFactor must already hold a number.
            kfac = System.Convert.ToDouble(txtAvgKFactor.Text) * conversionFactor;
            txtAvgKFactorGal.Text = string.Format("{0:0.000}", kfac);

            // The same row-count rule applies as in ConvertKFactorTable: 20 points needs at least
            // 21 rows in dataGridView1.
            if (dataGridRows - 1 > numOfPoints)
            {

                for (U16 i = 0; i <= numOfPoints; i++)
                {

                    // Cells are parsed with the invariant culture, and every row up to numOfPoints
                    // must have values in columns 1 and 2.
                    frequency = dataGridView2.Rows[i].Cells[1].Value.ToString();
                    kfactor = dataGridView2.Rows[i].Cells[2].Value.ToString();

                    freq = float.Parse(frequency, System.Globalization.CultureInfo.InvariantCulture);
                    kfac = float.Parse(kfactor, System.Globalization.CultureInfo.InvariantCulture);

                    kfac = kfac * conversionFactor;

                    switch (cmbKFactorDec.Text)
                    {
                        case "0":
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.}", kfac);
                            break;
                        case "1":
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.0}", kfac);
                            break;
                        case "2":
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.00}", kfac);
                            break;
                        case "3":
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.000}", kfac);
                            break;
                        default:
                            frequency = string.Format("{0:0.000}", freq);
                            kfactor = string.Format("{0:0.000}", kfac);
                            break;
                    }

                    // The result always replaces the dataGridView2 cells, with frequency at three
                    // decimals and K-factor at the chosen decimals.
                    dataGridView2.Rows[i].Cells[1].Value = frequency.ToString();
                    dataGridView2.Rows[i].Cells[2].Value = kfactor.ToString();
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("K-Factor table has less rows than Table Points requires.");
            }

        }

        /// <summary>
        /// Fetches numOfPoints frequency and K-factor pairs from the device into a new table. It
        /// binds that table to dataGridView1 and a copy of it to dataGridView2, then calls
        /// ConvertKFactorTable with direction false so dataGridView1 shows the selected unit.
        /// </summary>
        private void ReadKFactorTable(int numOfPoints)
        {
            DataTable dtKFactors = new DataTable("dataTable");

            dtKFactors.Reset();
            string hexaDecimal = string.Empty;
            int intValue = 0;
            string frequency = string.Empty;
            string kfactor = string.Empty;

            // Values of the same kind sit 2 register numbers apart. Frequencies 0 to 11 start at
            // 2011, K-factors 0 to 11 start at 2035, frequencies 12 and up start at 2059, and
            // K-factors 12 and up start at 2075.
            U16 baseAddress = 2011;
            U16 regNbr = 0;
            byte[] bytefloat = new byte[4];

            dtKFactors.Columns.Add(new DataColumn("Nbr"));
            dtKFactors.Columns.Add(new DataColumn("Frequency"));
            dtKFactors.Columns.Add(new DataColumn("KFactor"));

            dtKFactors.AcceptChanges();

            // Without a present, connected device, nothing is read and both grids keep their
            // current contents.
            if (devicePresent == "Y" && isConnected == true)
            {
                // The bar starts at 1 and steps once per point, so it reaches numOfPoints on the
                // last pass.
                ProgressBar1.Minimum = 1;
                ProgressBar1.Maximum = numOfPoints;
                ProgressBar1.Value = 1;
                ProgressBar1.Step = 1;
                for (U16 i = 0; i <= numOfPoints - 1; i++)
                {
                    ProgressBar1.PerformStep();
                    // This is the frequency register. Index 0 reads 2011, index 11 reads 2033, and
                    // index 12 jumps to 2011 + 24 + 24 = 2059.
                    if (i < 12)
                    {
                        regNbr = (U16)(baseAddress + (i * 2));
                    }
                    else
                    {
                        regNbr = (U16)(baseAddress + 24 + (i * 2));
                    }
                    // The read returns space-separated hex text, or the literal "Error".
                    hexaDecimal = LanrovanRead(regNbr, 1);

                    if (hexaDecimal != "Error")
                    {
                        hexaDecimal = hexaDecimal.Replace(" ", "");
                        // The hex digits are taken as the raw bits of an IEEE 754 single.
                        // BitConverter turns the int into bytes and back into a float with the
                        // same bit pattern, so "3F 80 00 00" becomes 0x3F800000, which is 1.0.
                        intValue = int.Parse(hexaDecimal, System.Globalization.NumberStyles.AllowHexSpecifier);
                        bytefloat = BitConverter.GetBytes(intValue);
                        float convertedFloatLocal = BitConverter.ToSingle(bytefloat, 0);
                        frequency = convertedFloatLocal.ToString();
                    }
                    else
                    {
                        // On a failed read, the row gets its zero-based index as the frequency, so
                        // the row is still added and the table keeps its length.
                        frequency = i.ToString();
                    }

                    // This is the K-factor register. Index 0 reads 2035, index 11 reads 2057, and
                    // index 12 reads 2011 + 40 + 24 = 2075.
                    if (i < 12)
                    {
                        regNbr = (U16)(baseAddress + 24 + (i * 2));
                    }
                    else
                    {
                        regNbr = (U16)(baseAddress + 40 + (i * 2));
                    }
                    hexaDecimal = LanrovanRead(regNbr, 1);

                    if (hexaDecimal != "Error")
                    {
                        hexaDecimal = hexaDecimal.Replace(" ", "");
                        intValue = int.Parse(hexaDecimal, System.Globalization.NumberStyles.AllowHexSpecifier);
                        bytefloat = BitConverter.GetBytes(intValue);
                        float convertedFloatLocal = BitConverter.ToSingle(bytefloat, 0);
                        kfactor = convertedFloatLocal.ToString();
                    }
                    else
                    {
                        // On a failed read, the register number that was attempted is stored in
                        // place of the K-factor.
                        kfactor = regNbr.ToString();
                    }

                    // Nbr is one-based, so the first row is numbered 1.
                    DataRow newRow = dtKFactors.NewRow();
                    newRow[0] = (i + 1).ToString();
                    newRow[1] = frequency.ToString();
                    newRow[2] = kfactor.ToString();
                    dtKFactors.Rows.Add(newRow);
                }

                dtKFactors.AcceptChanges();
                dataGridView1.Columns[0].DataPropertyName = dtKFactors.Columns[0].ColumnName;
                dataGridView1.Columns[1].DataPropertyName = dtKFactors.Columns[1].ColumnName;
                dataGridView1.Columns[2].DataPropertyName = dtKFactors.Columns[2].ColumnName;

                dataGridView1.Columns[2].HeaderText = "K-Factor (Pulses/" + cmbKFactorUnits.Text + ")";
                // This second assignment overwrites the first one. ConvertKFactorTable, called
                // below, sets the header again to the selected unit when its row check passes.
                dataGridView1.Columns[2].HeaderText = "K-Factor (Pulses/acf)";
                // dataGridView2 is labelled with the device's base unit: gal for DeviceType "0",
                // and acf otherwise.
                if (DeviceType == "0")
                   dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/gal)" ;
                else
                    dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/acf)";

                dataGridView1.DataSource = dtKFactors;
                // Copy duplicates both structure and rows, so the two grids are bound to
                // independent tables, and edits in one do not show in the other.
                dtKFactor = dtKFactors.Copy();

                dataGridView2.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
                dataGridView2.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
                dataGridView2.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;

                dataGridView2.DataSource = dtKFactor;

                // Convert to the units from the device now
                ConvertKFactorTable(cmbKFactorUnits.Text, false, false);
            }
        }

        /// <summary>
        /// Returns the multiplier for a unit, a device type and a direction. When the direction
        /// flag is false, each listed factor is the reciprocal of the one used when it is true; for
        /// example, 7.480519481 × 0.1336805555 ≈ 1. A round trip therefore returns close to the
        /// starting value.
        /// </summary>
        private double GetConversionFactor(string deviceType, string currKFactorUnit, bool FromUnitToGallons)
        {
            double conversionFactor = 1;

            // For DeviceType "1", gal, bbl, Liters and m3 have non-unit factors. acf, lb, kg, scf
            // and nm3 return 1.
            if (deviceType == "1") // IR METER
            {
                // For example, a K-factor of 2 in gal multiplied by 7.480519481 gives 14.961.
                if (FromUnitToGallons)
                {
                    switch (currKFactorUnit)
                    {
                        // IR devices
                        case "gal":
                            conversionFactor = 7.480519481;
                            break;
                        case "bbl":
                            conversionFactor = 0.1781076067;
                            break;
                        case "Liters":
                            conversionFactor = 28.31684659;
                            break;
                        case "lb":
                            conversionFactor = 1;
                            break;
                        case "kg":
                            conversionFactor = 1;
                            break;
                        case "acf":
                            conversionFactor = 1;
                            break;
                        case "scf":
                            conversionFactor = 1;
                            break;
                        case "m3":
                            conversionFactor = 0.02831684659;
                            break;
                        case "nm3":
                            conversionFactor = 1;
                            break;
                    }
                }
                else
                {
                    switch (currKFactorUnit)
                    {
                        // IR devices
                        case "gal":
                            conversionFactor = 0.13368055554696845;
                            break;
                        case "bbl":
                            conversionFactor = 5.61458333267245;
                            break;
                        case "Liters":
                            conversionFactor = 0.03531466672398284;
                            break;
                        case "lb":
                            conversionFactor = 1;
                            break;
                        case "kg":
                            conversionFactor = 1;
                            break;
                        case "acf":
                            conversionFactor = 1;
                            break;
                        case "scf":
                            conversionFactor = 1;
                            break;
                        case "m3":
                            conversionFactor = 35.31466672398284;
                            break;
                        case "nm3":
                            conversionFactor = 1;
                            break;
                    }
                }
            }
            // For DeviceType "0", bbl, Liters, acf and m3 have non-unit factors. gal, lb, kg, scf
            // and nm3 return 1.
            if (deviceType == "0") // Now a Direct Reading Meter
            {
                if (FromUnitToGallons)
                {
                    switch (currKFactorUnit)
                    {
                        // Direct Reading devices
                        case "gal":
                            conversionFactor = 1;
                            break;
                        case "bbl":
                            conversionFactor = 0.02380952381 ;
                            break;
                        case "Liters":
                            conversionFactor = 3.785411784 ;
                            break;
                        case "lb":
                            conversionFactor = 1 ;
                            break;
                        case "kg":
                            conversionFactor = 1 ;
                            break;
                        case "acf":
                            conversionFactor =  0.1336805556 ;
                            break;
                        case "scf":
                            conversionFactor = 1 ;
                            break;
                        case "m3":
                            conversionFactor = 0.003785411784 ;
                            break;
                        case "nm3":
                            conversionFactor = 1;
                            break;
                    }
                }
                else
                {
                    switch (currKFactorUnit)
                    {
                        // Direct Reading devices
                        case "gal":
                            conversionFactor =  1 ;
                            break;
                        case "bbl":
                            conversionFactor =  41.999999999159996 ;
                            break;
                        case "Liters":
                            conversionFactor = 0.26417205235814845 ;
                            break;
                        case "lb":
                            conversionFactor =  1 ;
                            break;
                        case "kg":
                            conversionFactor =  1 ;
                            break;
                        case "acf":
                            conversionFactor = 7.48051947803245 ;
                            break;
                        case "scf":
                            conversionFactor =  1 ;
                            break;
                        case "m3":
                            conversionFactor = 264.1720523581484 ;
                            break;
                        case "nm3":
                            conversionFactor =  1 ;
                            break;
                    }
                }
            }

            // Any device type other than "0" or "1", and any unit not listed, falls through with
            // the initial factor of 1.
            return conversionFactor;
 
        
        }

        /// <summary>
        /// Loads a K-factor table from a spreadsheet, capped at 20 rows. It finds the unit from the
        /// third column's name and writes the row count to register 2008. It shows the raw values
        /// in dataGridView1 and the converted values in dataGridView2, and sets the average boxes
        /// to the midpoint of each column.
        /// </summary>
        private void cmdLoadExcel_Click(object sender, EventArgs e)
        {
            string initPath; string contentsLine; string lastPath = string.Empty;
            // This one-line text file remembers the folder the last spreadsheet was picked from,
            // so the dialog reopens there.
            string filePathLast = @savePath + "\\tmp\\ConfigReportLastPath.txt";
            StreamReader filePath1;

            // If the file is missing or its first line is empty, the dialog starts in savePath.
            if (File.Exists(filePathLast))
            {
                filePath1 = new StreamReader(@filePathLast);
                if ((contentsLine = filePath1.ReadLine()) != null)
                    lastPath = contentsLine;
                else
                    lastPath = savePath;

                filePath1.Close();
            }
            else
                lastPath = savePath;

            // Open File

            LoadFromExcel excel = new LoadFromExcel();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Select file";
            openFileDialog1.InitialDirectory = lastPath;
            // FilterIndex 1 selects the .xls entry first.
            openFileDialog1.Filter = "Excel Sheet(*.xls)|*.xls|(*.xlsx)|*.xlsx|All Files(*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Events stay disabled while the grids and combo boxes are rebound. EnableEvents
                // runs only at the end of this branch.
                DisableEvents();
                string test = Path.GetFullPath(openFileDialog1.FileName);
                initPath = Path.GetDirectoryName(Path.GetFullPath(openFileDialog1.FileName));
                // WriteAllText overwrites the file with the chosen folder, not the file name.
                System.IO.File.WriteAllText(filePathLast, initPath);
                DataTable dt = excel.OpenExcel(test);
                int numOfPoints = (System.Convert.ToInt16(cmbTablePoints.Text) - 1);

                int newNumOfPoints = dt.Rows.Count;

                // A sheet with 20 or more rows is cut to 20 points. A shorter sheet uses its own
                // row count, so 7 rows give 7 points.
                if (dt.Rows.Count >= 20)
                {
                    newNumOfPoints = 20;
                    numOfPoints = 20;
                }
                else
                {
                    numOfPoints = newNumOfPoints;
                }

                if (numOfPoints < dt.Rows.Count)
                {
                    // Rows from index 20 upward are marked deleted, and AcceptChanges then removes
                    // them for good.
                    for (int i = newNumOfPoints; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i].Delete();

                    }
                    dt.AcceptChanges();
                }
                // The handler is detached so that setting the text does not trigger cb_Changed. It
                // is reattached right after the register write.
                cmbTablePoints.SelectedIndexChanged -= new EventHandler(cb_Changed);
                cmbTablePoints.Text = numOfPoints.ToString();
                // The point count goes to the device only if WriteOneRegister finds it connected.
                WriteOneRegister(2008, cmbTablePoints.Text);
                cmbTablePoints.SelectedIndexChanged += new EventHandler(cb_Changed);

                dataGridView1.Columns[0].DataPropertyName = dt.Columns[0].ColumnName;
                dataGridView1.Columns[1].DataPropertyName = dt.Columns[1].ColumnName;
                dataGridView1.Columns[2].DataPropertyName = dt.Columns[2].ColumnName;

                dataGridView1.DataSource = dt;
                dtKFactor = dt.Copy();
                dataGridView2.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
                dataGridView2.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
                dataGridView2.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;

                // dataGridView2 points at dt only until it is rebound to the converted dtKFactor
                // below.
                dataGridView2.DataSource = dt;

                double conversionFactor = 1;
                double avgKFactorDisplayedGal = 0;
                double avgKFactorDisplayed = 0;
                double maxGal = double.MaxValue;
                double maxGalr = 0;
                double maxDisplayed = 0;
                double maxDisplayedr = double.MaxValue;

                // Detect the unit of the Excel Register
                string tmpStr;
                double tmpSum;
                // The unit is read from the third column's name. "K-Factor (Pulses/gal)" yields
                // "gal", and "Pulses/ACF^3 70F)" loses ")" and "70F" before "ACF^3" maps to "acf".
                // Without a "/", IndexOf gives -1, so the whole name is kept.
                tmpStr = dt.Columns[2].ColumnName;
                tmpStr = tmpStr.Substring(tmpStr.IndexOf("/") + 1);
                tmpStr = tmpStr.Replace(")", "").Trim();
                tmpStr = tmpStr.Replace("70F", "");
                tmpStr = tmpStr.Replace("ACF^3", "acf");
                tmpStr = tmpStr.Trim();

                // These positions assume the combo lists units in this order. The FindStringExact
                // call below sets the index again in any case.
                switch (tmpStr)
                {
                    case "gal":
                        cmbKFactorUnits.SelectedIndex = 0;
                        break;
                    case "bbl":
                        cmbKFactorUnits.SelectedIndex = 1;
                        break;
                    case "Liters":
                        cmbKFactorUnits.SelectedIndex = 2;
                        break;
                    case "lb":
                        cmbKFactorUnits.SelectedIndex = 3;
                        break;
                    case "kg":
                        cmbKFactorUnits.SelectedIndex = 4;
                        break;
                    case "acf":
                        cmbKFactorUnits.SelectedIndex = 5;
                        break;
                    case "scf":
                        cmbKFactorUnits.SelectedIndex = 6;
                        break;
                    case "m3":
                        cmbKFactorUnits.SelectedIndex = 7;
                        break;
                    case "nm3":
                        cmbKFactorUnits.SelectedIndex = 8;
                        break;
                }

                // The factor uses the direction true, so dtKFactor ends up in the device's base
                // unit while dt keeps the spreadsheet's values.
                conversionFactor = GetConversionFactor(DeviceType, tmpStr, true);
                // FindStringExact returns -1 when no entry matches, and setting SelectedIndex to
                // -1 clears the selection.
                cmbKFactorUnits.SelectedIndex = cmbKFactorUnits.FindStringExact(tmpStr);
                dataGridView1.Columns[2].HeaderText = "K-Factor (Pulses/" + cmbKFactorUnits.Text + ")";

                // Now Change back to units in from Excel
                for (int i = 0; i < dtKFactor.Rows.Count; i++)
                {
                    // Only the K-factor column is scaled, and it is stored back as text.
                    // Frequencies are copied unchanged.
                    tmpSum = (System.Convert.ToDouble(dtKFactor.Rows[i][2])) * conversionFactor;
                    dtKFactor.Rows[i][2] = tmpSum.ToString();
                }

                dtKFactor.AcceptChanges();
                dataGridView2.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
                dataGridView2.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
                dataGridView2.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;

                dataGridView2.DataSource = dtKFactor;
                // The displayed "average" is the midpoint of the smallest and largest K-factor,
                // not the mean. For a minimum of 9.8 and a maximum of 10.2 it shows 10.0.
                for (int i = 0; i < dtKFactor.Rows.Count; i++)
                {
                    avgKFactorDisplayedGal = System.Convert.ToDouble(dtKFactor.Rows[i][2]);
                    avgKFactorDisplayed = System.Convert.ToDouble(dt.Rows[i][2]);

                    // Despite their names, maxGal and maxDisplayedr hold the minimum, because they
                    // start at double.MaxValue. maxGalr and maxDisplayed hold the maximum,
                    // starting at 0, so the maxima assume K-factors are not negative.
                    if (avgKFactorDisplayedGal < maxGal)
                        maxGal = avgKFactorDisplayedGal;
                    if (avgKFactorDisplayedGal > maxGalr)
                        maxGalr = avgKFactorDisplayedGal;
                    if (avgKFactorDisplayed < maxDisplayedr)
                        maxDisplayedr = avgKFactorDisplayed;

                    if (avgKFactorDisplayed > maxDisplayed)
                        maxDisplayed = avgKFactorDisplayed;


                }
                // For example, with a minimum of 74.0 and a maximum of 76.0 in the base unit,
                // txtAvgKFactorGal shows 75.0 before formatting.
                avgKFactorDisplayedGal = (maxGalr + maxGal)/ 2;
                avgKFactorDisplayed = (maxDisplayed + maxDisplayedr)/2;

                // Here both average boxes follow the chosen decimals, unlike ConvertKFactorTable,
                // which leaves the base-unit box at three.
                switch (cmbKFactorDec.Text)
                {
                    case "0":
                        txtAvgKFactor.Text = string.Format("{0:0.}", avgKFactorDisplayed);
                        txtAvgKFactorGal.Text = string.Format("{0:0.}", avgKFactorDisplayedGal);
                        break;
                    case "1":
                        txtAvgKFactor.Text = string.Format("{0:0.0}", avgKFactorDisplayed);
                        txtAvgKFactorGal.Text = string.Format("{0:0.0}", avgKFactorDisplayedGal);
                        break;
                    case "2":
                        txtAvgKFactor.Text = string.Format("{0:0.00}", avgKFactorDisplayed);
                        txtAvgKFactorGal.Text = string.Format("{0:0.00}", avgKFactorDisplayedGal);
                        break;
                    case "3":
                        txtAvgKFactor.Text = string.Format("{0:0.000}", avgKFactorDisplayed);
                        txtAvgKFactorGal.Text = string.Format("{0:0.000}", avgKFactorDisplayedGal);
                        break;
                    default:
                        txtAvgKFactor.Text = string.Format("{0:0.000}", avgKFactorDisplayed);
                        txtAvgKFactorGal.Text = string.Format("{0:0.000}", avgKFactorDisplayedGal);
                        break;
                }

                // This is the last row index again, taken from the point count just written, so 20
                // rows give 19.
                numOfPoints = (System.Convert.ToInt16(cmbTablePoints.Text) - 1);

                int dataGridRows = dataGridView1.Rows.Count;
                float freq = 0;
                float kfac = 0;

                string frequency;
                string kfactor;

                // Indices 0 through numOfPoints are read, so this check needs a row beyond the one
                // this condition guarantees. 20 points require 20 rows here.
                if (dataGridRows >= numOfPoints)
                {

                    for (U16 i = 0; i <= numOfPoints; i++)
                    {

                        // The selected-unit grid is reformatted in place: frequency at three
                        // decimals and K-factor at the chosen decimals. These cells are bound to
                        // dt.
                        frequency = dataGridView1.Rows[i].Cells[1].Value.ToString();
                        kfactor = dataGridView1.Rows[i].Cells[2].Value.ToString();

                        freq = float.Parse(frequency, System.Globalization.CultureInfo.InvariantCulture);
                        kfac = float.Parse(kfactor, System.Globalization.CultureInfo.InvariantCulture);

                        switch (cmbKFactorDec.Text)
                        {
                            case "0":
                                frequency = string.Format("{0:0.000}", freq);
                                kfactor = string.Format("{0:0.}", kfac);
                                break;
                            case "1":
                                frequency = string.Format("{0:0.000}", freq);
                                kfactor = string.Format("{0:0.0}", kfac);
                                break;
                            case "2":
                                frequency = string.Format("{0:0.000}", freq);
                                kfactor = string.Format("{0:0.00}", kfac);
                                break;
                            case "3":
                                frequency = string.Format("{0:0.000}", freq);
                                kfactor = string.Format("{0:0.000}", kfac);
                                break;
                            default:
                                frequency = string.Format("{0:0.000}", freq);
                                kfactor = string.Format("{0:0.000}", kfac);
                                break;
                        }
                        dataGridView1.Rows[i].Cells[1].Value = frequency;
                        dataGridView1.Rows[i].Cells[2].Value = kfactor;


                    }
                }
                // This is reached only when the dialog returned OK, matching the DisableEvents
                // call at the start of this branch.
                EnableEvents();
            }
        }

        /// <summary>
        /// Encodes a text value by the data type registered for the address and sends it to the
        /// device. Any exception from the lookups, parsing or the write is caught and shown in a
        /// message box instead of being thrown.
        /// </summary>
        private void WriteOneRegister(U16 RegisterAddress, string txtValue)
        {

            try
            {
                var baseAddress = RegisterAddress;
                // regDef maps an address to a type name, and regTypes maps that name to a byte
                // length. The array is pre-sized from the length, so a type name not handled below
                // is sent as zero bytes.
                var dataType = regDef[baseAddress];
                var typeLength = regTypes[dataType];

                var data = new byte[typeLength];

                switch (dataType)
                {
                    // The value is parsed as Int16, so text above 32767 raises an overflow and
                    // ends in the message box below.
                    case "U16":
                        var uValue = Convert.ToInt16(txtValue);
                        data = BitConverter.GetBytes(uValue);
                        // BitConverter produces least-significant byte first on the usual
                        // little-endian hosts, and reversing the array puts the most significant
                        // byte first. For FP32, "1.0" gives 00 00 80 3F, which is sent as 3F 80 00
                        // 00.
                        Array.Reverse(data);
                        break;

                    case "U32":
                        var intValue = Convert.ToInt32(txtValue);
                        data = BitConverter.GetBytes(intValue);
                        Array.Reverse(data);
                        break;

                    case "FP32":
                        var floatValue = float.Parse(txtValue, System.Globalization.CultureInfo.InvariantCulture);
                        data = BitConverter.GetBytes(floatValue);
                        Array.Reverse(data);
                        break;

                    case "FP64":
                        var doubleValue = Convert.ToDouble(txtValue);
                        data = BitConverter.GetBytes(doubleValue);
                        Array.Reverse(data);
                        break;
                }
                // Nothing is sent without a present, connected device, but the confirmation below
                // can still appear.
                if (devicePresent == "Y" && isConnected == true)
                {
                    LanrovanWrite(baseAddress, 1, data, txtValue);
                }
                // The ConfirmRead app setting set to "Y" makes every call report the value and
                // register, even when nothing was sent.
                if (ConfigurationManager.AppSettings["ConfirmRead"] == "Y")
                {
                    System.Windows.Forms.MessageBox.Show("Value = " + txtValue + " downloaded to Register# = " + RegisterAddress);
                }

            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the caller continues as if the write
                // had been made.
                System.Windows.Forms.MessageBox.Show("Error Message: " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds a 20-point default table, binds it to both grids, and writes 20 as the point
        /// count. ConvertKFactorTable then fills dataGridView2 from these defaults in the base
        /// unit.
        /// </summary>
        private void btnRestoreTable_Click(object sender, EventArgs e)
        {
            int numOfPoints = 20;

            DataTable dtKFactors = new DataTable("dataTable");

            dtKFactors.Reset();

            dtKFactors.Columns.Add(new DataColumn("Nbr"));
            dtKFactors.Columns.Add(new DataColumn("Frequency"));
            dtKFactors.Columns.Add(new DataColumn("KFactor"));

            dtKFactors.AcceptChanges();

            for (int i = 0; i < numOfPoints; i++)
            {
                DataRow newRow = dtKFactors.NewRow();
                newRow[0] = (i + 1).ToString();
                // Frequencies rise by 0.001 per row, starting from 4999.981 for row 1, so row 20
                // comes out at about 5000.000. Every K-factor starts at "1.000".
                newRow[1] = (4999.981 + (0.001 * i)).ToString();
                newRow[2] = "1.000";
                dtKFactors.Rows.Add(newRow);
            }

            dtKFactors.AcceptChanges();
            dataGridView1.Columns[0].DataPropertyName = dtKFactors.Columns[0].ColumnName;
            dataGridView1.Columns[1].DataPropertyName = dtKFactors.Columns[1].ColumnName;
            dataGridView1.Columns[2].DataPropertyName = dtKFactors.Columns[2].ColumnName;

            dataGridView1.DataSource = dtKFactors;
            dtKFactor = dtKFactors.Copy();
            dataGridView2.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
            dataGridView2.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
            dataGridView2.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;

            dataGridView2.DataSource = dtKFactor;

            // This label matches the one ReadKFactorTable gives the base-unit grid.
            if (DeviceType == "0")
                dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/gal)";
            else
                dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/acf)";

            // The handler is detached while the count is set and written, so cb_Changed does not
            // run for this change.
            cmbTablePoints.SelectedIndexChanged -= new EventHandler(cb_Changed);
            cmbTablePoints.Text = numOfPoints.ToString();
            WriteOneRegister(2008, cmbTablePoints.Text);
            cmbTablePoints.SelectedIndexChanged += new EventHandler(cb_Changed);

            // The defaults are treated as selected-unit values and written to the base-unit grid,
            // all 20 of them now that the point count is set.
            ConvertKFactorTable(cmbKFactorUnits.Text, false, true);

            // The restored table exists only in the grids until it is transferred to the device.
            System.Windows.Forms.MessageBox.Show("KFactor Table was restored to Default state. Please transfer Table to Device.");

        }
    }

}
