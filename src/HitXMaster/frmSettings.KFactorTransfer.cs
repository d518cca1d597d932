/*
 * Supports the K-factor table page of the settings form: rescaling the table shown in
 * dataGridView1 between flow units, sending that table to the device and reading it back, and
 * one-register buttons for alarms, totals, software version and the serial connection.
 * ConvertKFactorTable reads the unit now shown in the K-factor column header, picks a factor and
 * divides every K-factor and the average K-factor by it. cmdSetFreq_Click checks the frequencies,
 * writes each point's frequency and K-factor as byte-reversed floats into two register blocks from
 * 2011, writes the average to 2006, then reads the blocks back into a new table bound to both
 * grids. Both paths rely on cmbTablePoints, cmbKFactorUnits, cmbKFactorDec and the average boxes,
 * and both refuse to work when the grid has too few rows for the chosen point count. Device
 * traffic happens only while devicePresent is "Y" and isConnected is true.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace HitXMaster
{
	public partial class frmSettings : Form
	{
		/// <summary>
		/// Returns the factor between the unit in the K-factor column header and the target unit.
		/// Unless onlyConversionFactor is set, it also divides every shown K-factor and the average
		/// K-factor by that factor and relabels the header with the combo unit.
		/// </summary>
		private double ConvertKFactorTable(string KFactorUnit, bool onlyConversionFactor)
		{
			Cursor.Current = Cursors.WaitCursor;
			double conversionFactor = 1;
			// An empty argument means the unit picked in cmbKFactorUnits.
			string unitType = KFactorUnit == "" ? cmbKFactorUnits.Text : KFactorUnit;
			// The current unit is whatever is left of the header once its fixed text is removed,
			// so "K-Factor (Pulses/bbl)" gives "bbl".
			string kfu = dataGridView1.Columns[2].HeaderText;
			kfu = kfu.Replace("K-Factor (Pulses/", "");
			kfu = kfu.Replace(")", "");

			// Same unit: nothing is rescaled and 1 is returned, even when the table was asked to
			// change.
			if (kfu == unitType)
			{
				Cursor.Current = Cursors.Default;
				return conversionFactor;
			}

			// For targets gal, lb, kg, scf and nm3 the factor comes from the header unit through
			// the same inner table; for bbl, Liters, acf and m3 it is one fixed number whatever
			// the header says. Any unit not listed keeps the factor at 1.
			switch (unitType)
			{
				case "gal":
					switch (kfu)
					{
						case "gal": conversionFactor = 1; break;
						// Example: header bbl, target gal gives 42.0000000168, so 4200 pulses/bbl
						// becomes 4200 / 42 = 100 pulses/gal.
						case "bbl": conversionFactor = 42.0000000168; break;
						case "Liters": conversionFactor = 0.2641728747292228; break;
						case "lb": conversionFactor = 1; break;
						case "kg": conversionFactor = 1; break;
						case "acf": conversionFactor = 7.480550568521844; break;
						case "scf": conversionFactor = 1; break;
						case "m3": conversionFactor = 264.1728747292228; break;
						case "nm3": conversionFactor = 1; break;
						default: break;
					}
					break;
				case "bbl":
					conversionFactor = 0.0238095238;
					break;
				case "Liters":
					conversionFactor = 3.7854;
					break;
				case "lb":
					switch (kfu)
					{
						case "gal": conversionFactor = 1; break;
						case "bbl": conversionFactor = 42.0000000168; break;
						case "Liters": conversionFactor = 0.2641728747292228; break;
						case "lb": conversionFactor = 1; break;
						case "kg": conversionFactor = 1; break;
						case "acf": conversionFactor = 7.480550568521844; break;
						case "scf": conversionFactor = 1; break;
						case "m3": conversionFactor = 264.1728747292228; break;
						case "nm3": conversionFactor = 1; break;
						default: break;
					}
					break;
				case "kg":
					switch (kfu)
					{
						case "gal": conversionFactor = 1; break;
						case "bbl": conversionFactor = 42.0000000168; break;
						case "Liters": conversionFactor = 0.2641728747292228; break;
						case "lb": conversionFactor = 1; break;
						case "kg": conversionFactor = 1; break;
						case "acf": conversionFactor = 7.480550568521844; break;
						case "scf": conversionFactor = 1; break;
						case "m3": conversionFactor = 264.1728747292228; break;
						case "nm3": conversionFactor = 1; break;
						default: break;
					}
					break;
				case "acf":
					conversionFactor = 0.13368;
					break;
				case "scf":
					switch (kfu)
					{
						case "gal": conversionFactor = 1; break;
						case "bbl": conversionFactor = 42.0000000168; break;
						case "Liters": conversionFactor = 0.2641728747292228; break;
						case "lb": conversionFactor = 1; break;
						case "kg": conversionFactor = 1; break;
						case "acf": conversionFactor = 7.480550568521844; break;
						case "scf": conversionFactor = 1; break;
						case "m3": conversionFactor = 264.1728747292228; break;
						case "nm3": conversionFactor = 1; break;
						default: break;
					}
					break;
				case "m3":
					// Example: 100 pulses/gal divided by 0.0037854 gives about 26417.2 pulses/m3.
					conversionFactor = 0.0037854;
					break;
				case "nm3":
					switch (kfu)
					{
						case "gal": conversionFactor = 1; break;
						case "bbl": conversionFactor = 42.0000000168; break;
						case "Liters": conversionFactor = 0.2641728747292228; break;
						case "lb": conversionFactor = 1; break;
						case "kg": conversionFactor = 1; break;
						case "acf": conversionFactor = 7.480550568521844; break;
						case "scf": conversionFactor = 1; break;
						case "m3": conversionFactor = 264.1728747292228; break;
						case "nm3": conversionFactor = 1; break;
						default: break;
					}
					break;
				default: break;
			}

			// Callers that only need the number stop here, leaving the grid, the header and the
			// average box as they were.
			if (onlyConversionFactor == true)
			{
				Cursor.Current = Cursors.Default;
				return conversionFactor;
			}

			// tablePoints is the index of the last row handled; "10" gives rows 0 to 9.
			int tablePoints = Convert.ToInt16(cmbTablePoints.Text) - 1;
			int fRows = dataGridView1.Rows.Count;

			string freq = string.Empty;
			string kFactor = string.Empty;

			float variableReal = 0;
			double variableDouble = 0;

			ProgressBar1.Minimum = 1;
			ProgressBar1.Maximum = tablePoints;
			ProgressBar1.Value = 1;
			ProgressBar1.Step = 1;

			// An empty gallon box makes both average boxes "0.0", so the parse below does not fail
			// on an empty string.
			if (txtAvgKFactorGal.Text == "")
			{
				txtAvgKFactor.Text = "0.0";
				txtAvgKFactorGal.Text = "0.0";
			}

			// The average K-factor is rescaled the same way as the rows.
			variableDouble = Convert.ToDouble(txtAvgKFactor.Text);
			variableDouble = variableDouble / conversionFactor;

			// cmbKFactorDec chooses 0 to 3 decimals; "0.", "0.0" and so on round to that many
			// places, and any other value falls back to 3.
			switch (cmbKFactorDec.Text)
			{
				case "0":
					txtAvgKFactor.Text = string.Format("{0:0.}", variableDouble);
					break;
				case "1":
					txtAvgKFactor.Text = string.Format("{0:0.0}", variableDouble);
					break;
				case "2":
					txtAvgKFactor.Text = string.Format("{0:0.00}", variableDouble);
					break;
				case "3":
					txtAvgKFactor.Text = string.Format("{0:0.000}", variableDouble);
					break;
				default:
					txtAvgKFactor.Text = string.Format("{0:0.000}", variableDouble);
					break;
			}

			// The grid must hold more than tablePoints + 1 rows, otherwise no row is changed but
			// the average box has already been rescaled.
			if (fRows - 1 > tablePoints)
			{
				for (ushort d = 0; d <= tablePoints; d++)
				{
					ProgressBar1.PerformStep();

					freq = dataGridView1.Rows[d].Cells[1].Value.ToString();
					kFactor = dataGridView1.Rows[d].Cells[2].Value.ToString();

					// Cells are parsed with the invariant culture, so they must use a dot as
					// decimal separator; a non-numeric cell throws FormatException.
					variableReal = float.Parse(freq, System.Globalization.CultureInfo.InvariantCulture);
					variableDouble = float.Parse(kFactor, System.Globalization.CultureInfo.InvariantCulture);

					variableDouble = variableDouble / conversionFactor;

					switch (cmbKFactorDec.Text)
					{
						case "0":
							// Frequencies are not converted, only reformatted to three decimals.
							freq = string.Format("{0:0.000}", variableReal);
							kFactor = string.Format("{0:0.}", variableDouble);
							break;
						case "1":
							freq = string.Format("{0:0.000}", variableReal);
							kFactor = string.Format("{0:0.0}", variableDouble);
							break;
						case "2":
							freq = string.Format("{0:0.000}", variableReal);
							kFactor = string.Format("{0:0.00}", variableDouble);
							break;
						case "3":
							freq = string.Format("{0:0.000}", variableReal);
							kFactor = string.Format("{0:0.000}", variableDouble);
							break;
						default:
							freq = string.Format("{0:0.000}", variableReal);
							kFactor = string.Format("{0:0.000}", variableDouble);
							break;
					}

					dataGridView1.Rows[d].Cells[1].Value = freq.ToString();
					dataGridView1.Rows[d].Cells[2].Value = kFactor.ToString();
				}
				// The header takes the combo unit, not the KFactorUnit argument, and it is this
				// header the next call reads as the current unit.
				dataGridView1.Columns[2].HeaderText = "K-Factor (Pulses/" + cmbKFactorUnits.Text + ")";
			}
			else
			{
				MessageBox.Show("K-Factor table has less rows than Table Points requires.");
			}

			Cursor.Current = Cursors.Default;
			return conversionFactor;
		}

		/// <summary>
		/// Sends the K-factor table to the device. Order: copy K-factors to dataGridView2, check
		/// ascending frequencies, reset the table point count, write each point, write the average,
		/// read everything back and rebind both grids, then reformat for display.
		/// </summary>
		private void cmdSetFreq_Click(object sender, EventArgs e)
		{
			if (devicePresent == "Y" && isConnected == true)
			{
				ProgressBar1.Minimum = 1;
				ProgressBar1.Maximum = Convert.ToInt16(cmbTablePoints.Text) - 1;
				ProgressBar1.Value = 1;
				ProgressBar1.Step = 1;
				Cursor.Current = Cursors.WaitCursor;
				DisableEvents();

				// Same index rule as in ConvertKFactorTable: the last row index, one less than the
				// point count.
				int tablePoints = Convert.ToInt16(cmbTablePoints.Text) - 1;
				int fRows = dataGridView1.Rows.Count;

				string freq = string.Empty;
				string kFactor = string.Empty;

				int indexOrder;

				double conversionFactor = 1;

				ushort register = 2011;
				ushort regOffset = 0;
				ushort reg = 0;

				float varReal = 0;
				float varReal1 = 0;
				double varDouble = 0;

				byte[] regValues = new byte[4];

				string returnString = string.Empty;
				int intVal;
				string[] logArray = new string[20];
				string logLine = string.Empty;

				double old = 0;
				double current = 0;

				if (devicePresent == "Y" && isConnected == true)
				{
					Cursor.Current = Cursors.WaitCursor;
					DisableEvents();
					try
					{
						if (fRows - 1 > tablePoints)
						{
							// dataGridView2 gets the K-factor column of dataGridView1 before
							// MoveGrid1ToGrid2InGallons runs with the chosen unit.
							for (ushort d = 0; d <= tablePoints; d++)
							{
								dataGridView2.Rows[d].Cells[2].Value = dataGridView1.Rows[d].Cells[2].Value.ToString();
							}
						}

						// Device type "0" is labelled in gallons and any other type in actual
						// cubic feet, both here and after the read-back.
						if (DeviceType == "0")
							dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/gal)";
						else
							dataGridView2.Columns[2].HeaderText = "K-Factor (Pulses/acf)";

						MoveGrid1ToGrid2InGallons(cmbKFactorUnits.Text);

						if (fRows - 1 > tablePoints)
						{
							switch (cmbKFactorUnits.Text)
							{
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
									conversionFactor = 1.0;
									break;
								case "kg":
									conversionFactor = 1.0;
									break;
								case "acf":
									conversionFactor = 1.0;
									break;
								case "scf":
									conversionFactor = 1.0;
									break;
								case "m3":
									conversionFactor = 0.02831684659;
									break;
								case "nm3":
									conversionFactor = 1.0;
									break;
								default:
									conversionFactor = 1.0;
									break;
							}

							// Each K-factor is multiplied by this factor before it is written.
							conversionFactor = GetConversionFactor(DeviceType, cmbKFactorUnits.Text, true);

							old = 0;

							// The frequencies must never decrease from one row to the next, and equal
							// neighbours are allowed. The first drop stops the whole transfer before
							// anything is written.
							for (ushort i = 0; i <= tablePoints; i++)
							{
								current = Convert.ToDouble(dataGridView1.Rows[i].Cells[1].Value.ToString());
								if (old <= current)
								{
									old = current;
								}
								else
								{
									MessageBox.Show("Frequency must be set in ascending order.");
									return;
								}
							}

							// The point count is rebuilt from the grid after
							// LoadDefaultKFactorTable, taken as the row count less one, and
							// written to register 2008.
							LoadDefaultKFactorTable();

							// cb_Changed is unhooked while the combo text is set, so the change
							// does not run that handler, and hooked again right after.
							cmbTablePoints.SelectedIndexChanged -= new EventHandler(cb_Changed);
							cmbTablePoints.Text = (dataGridView1.Rows.Count - 1).ToString();
							WriteOneRegister(2008, cmbTablePoints.Text);
							cmbTablePoints.SelectedIndexChanged += new EventHandler(cb_Changed);
							tablePoints = Convert.ToInt16(cmbTablePoints.Text) - 1;

							for (ushort d = 0; d <= tablePoints; d++)
							{
								ProgressBar1.PerformStep();

								// Only the setting value "Y" writes points first to last; any
								// other value, or no setting, writes them last to first. The
								// register chosen depends on indexOrder, not on d, so both orders
								// fill the same registers.
								if (System.Configuration.ConfigurationManager.AppSettings["WriteKFactorTableAscending"] == "Y")
									indexOrder = d;
								else
									indexOrder = tablePoints - d;

								freq = dataGridView1.Rows[indexOrder].Cells[1].Value.ToString();
								kFactor = dataGridView1.Rows[indexOrder].Cells[2].Value.ToString();

								varReal1 = float.Parse(freq, System.Globalization.CultureInfo.InvariantCulture);
								varDouble = float.Parse(kFactor, System.Globalization.CultureInfo.InvariantCulture);

								// Example: 100 with factor 7.48 becomes 748 before formatting.
								varDouble = varDouble * conversionFactor;

								switch (cmbKFactorDec.Text)
								{
									case "0":
										freq = string.Format("{0:0.000}", varReal1);
										kFactor = string.Format("{0:0.}", varDouble);
										break;
									case "1":
										freq = string.Format("{0:0.000}", varReal1);
										kFactor = string.Format("{0:0.0}", varDouble);
										break;
									case "2":
										freq = string.Format("{0:0.000}", varReal1);
										kFactor = string.Format("{0:0.00}", varDouble);
										break;
									case "3":
										freq = string.Format("{0:0.000}", varReal1);
										kFactor = string.Format("{0:0.000}", varDouble);
										break;
									default:
										freq = string.Format("{0:0.000}", varReal1);
										kFactor = string.Format("{0:0.000}", varDouble);
										break;
								}

								// The value written is the formatted text parsed back, so the
								// device gets the frequency rounded to three decimals and the
								// K-factor rounded to the chosen decimals.
								varReal = float.Parse(freq, System.Globalization.CultureInfo.InvariantCulture);
								regValues = BitConverter.GetBytes(varReal);
								// BitConverter gives the float in machine byte order. The reverse puts
								// the most significant byte first, which is the order passed to
								// LanrovanWrite.
								Array.Reverse(regValues);

								if (devicePresent == "Y" && isConnected == true)
								{
									// Frequencies of points 0 to 11 go to 2011, 2013 … 2033,
									// points from 12 on to 2059, 2061 and up; addresses step by
									// two per point.
									if (indexOrder < 12)
										reg = (ushort)(register + (indexOrder * 2));
									else
										reg = (ushort)(register + 24 + (indexOrder * 2));
									// The formatted text is passed along with the bytes for the
									// write.
									LanrovanWrite(reg, 1, regValues, freq);
									// regOffset stays 0, so each log column after d holds 0.
									logLine = d.ToString() + " " + regOffset.ToString() + " " + indexOrder.ToString() + " " + reg.ToString() + " " + freq.ToString() + " " + kFactor.ToString();
								}

								varReal = float.Parse(kFactor, System.Globalization.CultureInfo.InvariantCulture);
								regValues = BitConverter.GetBytes(varReal);
								Array.Reverse(regValues);

								if (devicePresent == "Y" && isConnected == true)
								{
									// K-factors of points 0 to 11 go to 2035 … 2057, points from
									// 12 on to 2075 and up. Example: point 5 has its frequency at
									// 2021 and its K-factor at 2045.
									if (indexOrder < 12)
										reg = (ushort)(register + 24 + (indexOrder * 2));
									else
										reg = (ushort)(register + 40 + (indexOrder * 2));
									LanrovanWrite(reg, 1, regValues, kFactor);
									// One log line per point combines the frequency write and the
									// K-factor write.
									logArray[d] = logLine + " " + d.ToString() + " " + regOffset.ToString() + " " + indexOrder.ToString() + " " + reg.ToString() + " " + freq.ToString() + " " + kFactor.ToString();
								}
								else
								{
									MessageBox.Show("Device is not connected.");
									return;
								}
							}

							// With the setting at "Y" all 20 log slots are written to a fixed
							// file, and slots left unset come out as empty lines.
							if (System.Configuration.ConfigurationManager.AppSettings["WriteToReverseLog"] == "Y")
							{
								using (System.IO.StreamWriter infoLog = new System.IO.StreamWriter("C:\\temp\\HIT-4_Reverse.txt"))
								{
									foreach (string s in logArray)
									{
										infoLog.WriteLine(s);
									}
								}
							}

							// The average goes to register 2006 from the gallon box as it stands,
							// without the factor applied to the table.
							register = 2006;
							string str = txtAvgKFactorGal.Text;
							uint u = 4;
							byte[] array = new byte[u];

							varReal = float.Parse(str, System.Globalization.CultureInfo.InvariantCulture);
							array = BitConverter.GetBytes(varReal);
							Array.Reverse(array);

							if ((devicePresent == "Y") && (isConnected == true))
							{
								LanrovanWrite(register, 1, array, str);
							}

							// The read-back fills a new three-column table: point number from 1,
							// frequency and K-factor.
							DataTable dtKFactor = new DataTable("dataTable");
							DataSet ds = new DataSet("dataSet");
							dtKFactor.Reset();

							register = 2011;

							dtKFactor.Columns.Add(new DataColumn("Nbr"));
							dtKFactor.Columns.Add(new DataColumn("Frequency"));
							dtKFactor.Columns.Add(new DataColumn("KFactor"));
							dtKFactor.AcceptChanges();

							if (devicePresent == "Y" && isConnected == true)
							{
								for (ushort dd = 0; dd <= tablePoints; dd++)
								{
									// Same address layout as the write loop, read in ascending
									// order whatever order was used to write.
									if (dd < 12)
										reg = (ushort)(register + (dd * 2));
									else
										reg = (ushort)(register + 24 + (dd * 2));
									returnString = LanrovanRead(reg, 1);

									if (returnString != "Error")
									{
										returnString = returnString.Replace(" ", "");
										// The reply is hex text; it is parsed as a 32-bit integer
										// and its bits are reused as a float. Example: "42 C8 00
										// 00" gives 0x42C80000, which reads as 100.
										intVal = int.Parse(returnString, System.Globalization.NumberStyles.AllowHexSpecifier);
										regValues = System.BitConverter.GetBytes(intVal);
										varReal = System.BitConverter.ToSingle(regValues, 0);
										freq = varReal.ToString();
									}
									else
									{
										// A failed read shows the point index as frequency and the
										// register number as K-factor, so the row is still added.
										freq = dd.ToString();
									}

									if (dd < 12)
										reg = (ushort)(register + 24 + (dd * 2));
									else
										reg = (ushort)(register + 40 + (dd * 2));
									returnString = LanrovanRead(reg, 1);

									if (returnString != "Error")
									{
										returnString = returnString.Replace(" ", "");
										intVal = int.Parse(returnString, System.Globalization.NumberStyles.AllowHexSpecifier);
										regValues = System.BitConverter.GetBytes(intVal);
										varReal = System.BitConverter.ToSingle(regValues, 0);
										kFactor = varReal.ToString();
									}
									else
									{
										kFactor = reg.ToString();
									}

									DataRow newRow = dtKFactor.NewRow();
									newRow[0] = (dd + 1).ToString();
									newRow[1] = freq.ToString();
									newRow[2] = kFactor.ToString();
									dtKFactor.Rows.Add(newRow);
								}

								dtKFactor.AcceptChanges();

								// Binding by DataPropertyName keeps the designer columns and fills
								// them from the table's columns by name.
								dataGridView1.Columns[0].DataPropertyName = dtKFactor.Columns[0].ColumnName;
								dataGridView1.Columns[1].DataPropertyName = dtKFactor.Columns[1].ColumnName;
								dataGridView1.Columns[2].DataPropertyName = dtKFactor.Columns[2].ColumnName;

								dataGridView1.Columns[2].HeaderText = "K-Factor (Pulses/" + cmbKFactorUnits.Text + ")";
								// The header ends up in the device unit, gal or acf, so the
								// conversion below starts from that unit.
								if (DeviceType == "0")
									dataGridView1.Columns[2].HeaderText = "K-Factor (Pulses/gal)";
								else
									dataGridView1.Columns[2].HeaderText = "K-Factor (Pulses/acf)";

								dataGridView1.DataSource = dtKFactor;
								// The form field keeps a copy, so dataGridView2 is bound to a
								// different table from dataGridView1.
								this.dtKFactor = dtKFactor.Copy();

								dataGridView2.Columns[0].DataPropertyName = this.dtKFactor.Columns[0].ColumnName;
								dataGridView2.Columns[1].DataPropertyName = this.dtKFactor.Columns[1].ColumnName;
								dataGridView2.Columns[2].DataPropertyName = this.dtKFactor.Columns[2].ColumnName;

								dataGridView2.DataSource = this.dtKFactor;
							}

							// Both average boxes get the device's register 2006 before
							// ConvertKFactorTable is called with an empty unit string.
							txtAvgKFactor.Text = ReadOneRegister(2006, 1);
							txtAvgKFactorGal.Text = txtAvgKFactor.Text;
							ConvertKFactorTable("", false, false);

							if (fRows >= tablePoints)
							{
								for (ushort d = 0; d <= tablePoints; d++)
								{
									freq = dataGridView1.Rows[d].Cells[1].Value.ToString();
									kFactor = dataGridView1.Rows[d].Cells[2].Value.ToString();

									varReal1 = float.Parse(freq, System.Globalization.CultureInfo.InvariantCulture);
									varDouble = float.Parse(kFactor, System.Globalization.CultureInfo.InvariantCulture);

									// This switch has no default, so for any decimals setting
									// other than 0 to 3 the cells keep the text read from them.
									switch (cmbKFactorDec.Text)
									{
										case "0":
											freq = string.Format("{0:0.000}", varReal1);
											kFactor = string.Format("{0:0.}", varDouble);
											break;
										case "1":
											freq = string.Format("{0:0.000}", varReal1);
											kFactor = string.Format("{0:0.0}", varDouble);
											break;
										case "2":
											freq = string.Format("{0:0.000}", varReal1);
											kFactor = string.Format("{0:0.00}", varDouble);
											break;
										case "3":
											freq = string.Format("{0:0.000}", varReal1);
											kFactor = string.Format("{0:0.000}", varDouble);
											break;
									}

									dataGridView1.Rows[d].Cells[1].Value = freq;
									dataGridView1.Rows[d].Cells[2].Value = kFactor;
								}
							}

							// The average is reformatted through decimal with the current culture,
							// unlike the invariant-culture float parses of the rows.
							decimal UnitsPerPulse1 = Convert.ToDecimal(txtAvgKFactor.Text);

							switch (cmbKFactorDec.Text)
							{
								case "0":
									txtAvgKFactor.Text = string.Format("{0:0.}", UnitsPerPulse1);
									break;
								case "1":
									txtAvgKFactor.Text = string.Format("{0:0.0}", UnitsPerPulse1);
									break;
								case "2":
									txtAvgKFactor.Text = string.Format("{0:0.00}", UnitsPerPulse1);
									break;
								case "3":
									txtAvgKFactor.Text = string.Format("{0:0.000}", UnitsPerPulse1);
									break;
								default:
									txtAvgKFactor.Text = string.Format("{0:0.000}", UnitsPerPulse1);
									break;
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
						// Events and cursor come back on every way out: the frequency order check, a lost
						// connection and a cell that is not a number included.
						EnableEvents();
						Cursor.Current = Cursors.Default;
					}

					// Reached only when the try block ends without returning.
					MessageBox.Show("K-Factor Table has been transferred to the device.");
				}
				else
				{
					MessageBox.Show("Device is not connected.");
				}
			}
		}

		/// <summary>
		/// Blanks the frequency and K-factor cells of every real row, leaving the number column and
		/// the new-row placeholder alone.
		/// </summary>
		private void cmdClear_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				if (row.IsNewRow) continue;
				row.Cells[1].Value = "";
				row.Cells[2].Value = "";
			}
		}

		private void cmdPrintForm_Click(object sender, EventArgs e)
		{
			printForm1.PrinterSettings.DefaultPageSettings.Landscape = true;
			// Prints the form's client area on a landscape page.
			printForm1.Print(this, Microsoft.VisualBasic.PowerPacks.Printing.PrintForm.PrintOption.CompatibleModeClientAreaOnly);
		}

		private void cmdReadFreq_Click(object sender, EventArgs e)
		{
			// The point count must be a number from 0 to 65535, or Convert.ToUInt16 throws.
			ushort tablePoints = Convert.ToUInt16(cmbTablePoints.Text);
			ReadKFactorTable(tablePoints);
		}

		private void cmdTransfer_Click(object sender, EventArgs e)
		{
			// The configuration download runs only when DeviceConnected("Y") returns true, under a
			// wait cursor.
			if (DeviceConnected("Y") == true)
			{
				Cursor.Current = Cursors.WaitCursor;
				DownloadConfigToDevice();
				Cursor.Current = Cursors.Default;
			}
		}

		private void cmdReadRate_Click(object sender, EventArgs e)
		{
			// Register 7006 is shown as returned by ReadOneRegister, with the text colour set back
			// to black.
			string str = ReadOneRegister(7006, 1);
			tbFlowRatePM.Text = str;
			tbFlowRatePM.ForeColor = System.Drawing.Color.Black;
		}

		private void cmdSetRateAlarm_Click(object sender, EventArgs e)
		{
			// Register 4014's data type comes from regDef, and regTypes gives its byte length.
			// Each case turns the text into that type's bytes, most significant byte first. A type
			// not listed sends the zero-filled buffer of typeLength bytes.
			ushort reg = 4014;
			string dataType = regDef[reg];
			uint typeLength = regTypes[dataType];
			byte[] my_array = new byte[typeLength];

			switch (dataType)
			{
				case "U16":
					// The value is parsed as unsigned, as the type is named, so entries up to 65535 pass.
					ushort vS = Convert.ToUInt16(txtAlarmRate.Text);
					my_array = BitConverter.GetBytes(vS);
					Array.Reverse(my_array);
					break;
				case "U32":
					// U32 text is parsed as a signed int, so values above 2147483647 throw
					// OverflowException.
					int vI = Convert.ToInt32(txtAlarmRate.Text);
					my_array = BitConverter.GetBytes(vI);
					Array.Reverse(my_array);
					break;
				case "FP32":
					// Example: "12.5" gives the float bytes 00 00 48 41 on a little-endian
					// machine, reversed to 41 48 00 00.
					float vF = float.Parse(txtAlarmRate.Text, System.Globalization.CultureInfo.InvariantCulture);
					my_array = BitConverter.GetBytes(vF);
					Array.Reverse(my_array);
					break;
				case "FP64":
					double vD = Convert.ToDouble(txtAlarmRate.Text);
					my_array = BitConverter.GetBytes(vD);
					Array.Reverse(my_array);
					break;
			}

			// With no connected device the text is only recoloured and nothing is sent.
			if (devicePresent == "Y" && isConnected == true)
			{
				LanrovanWrite(reg, 1, my_array, txtAlarmRate.Text);
			}
			txtAlarmRate.ForeColor = System.Drawing.Color.Black;
		}

		private void cmdGetTotalAlarm_Click(object sender, EventArgs e)
		{
			string str = ReadOneRegister(4012, 1);
			txtAlarmTotal.Text = str;
			txtAlarmTotal.ForeColor = System.Drawing.Color.Black;
		}

		private void cmdSetTotalAlarm_Click(object sender, EventArgs e)
		{
			ushort reg = 4012;
			string dataType = regDef[reg];
			uint typeLength = regTypes[dataType];
			byte[] my_array = new byte[typeLength];

			switch (dataType)
			{
				case "U16":
					// Here U16 text is parsed as a signed short, so entries above 32767 throw
					// OverflowException, unlike the rate alarm.
					short vS = Convert.ToInt16(txtAlarmTotal.Text);
					my_array = BitConverter.GetBytes(vS);
					Array.Reverse(my_array);
					break;
				case "U32":
					int vI = Convert.ToInt32(txtAlarmTotal.Text);
					my_array = BitConverter.GetBytes(vI);
					Array.Reverse(my_array);
					break;
				case "FP32":
					float vF = float.Parse(txtAlarmTotal.Text, System.Globalization.CultureInfo.InvariantCulture);
					my_array = BitConverter.GetBytes(vF);
					Array.Reverse(my_array);
					break;
				case "FP64":
					double vD = Convert.ToDouble(txtAlarmTotal.Text);
					my_array = BitConverter.GetBytes(vD);
					Array.Reverse(my_array);
					break;
			}

			if (devicePresent == "Y" && isConnected == true)
			{
				LanrovanWrite(reg, 1, my_array, txtAlarmTotal.Text);
			}
			txtAlarmTotal.ForeColor = System.Drawing.Color.Black;
		}

		private void cmdSetTotal_Click(object sender, EventArgs e)
		{
			// Same encoding as the alarm buttons, applied to register 7011 and txtSetTotFlow.
			ushort reg = 7011;
			string dataType = regDef[reg];
			uint typeLength = regTypes[dataType];
			byte[] my_array = new byte[typeLength];

			switch (dataType)
			{
				case "U16":
					short vS = Convert.ToInt16(txtSetTotFlow.Text);
					my_array = BitConverter.GetBytes(vS);
					Array.Reverse(my_array);
					break;
				case "U32":
					int vI = Convert.ToInt32(txtSetTotFlow.Text);
					my_array = BitConverter.GetBytes(vI);
					Array.Reverse(my_array);
					break;
				case "FP32":
					float vF = float.Parse(txtSetTotFlow.Text, System.Globalization.CultureInfo.InvariantCulture);
					my_array = BitConverter.GetBytes(vF);
					Array.Reverse(my_array);
					break;
				case "FP64":
					double vD = Convert.ToDouble(txtSetTotFlow.Text);
					my_array = BitConverter.GetBytes(vD);
					Array.Reverse(my_array);
					break;
			}

			if (devicePresent == "Y" && isConnected == true)
			{
				LanrovanWrite(reg, 1, my_array, txtSetTotFlow.Text);
			}
			txtSetTotFlow.ForeColor = System.Drawing.Color.Black;
		}

		private void cmdReadUnitID_Click(object sender, EventArgs e)
		{
			// Register 1002 is shown and also kept in SoftwareVersion.
			txtSoftwareVer.Text = ReadOneRegister(1002, 1);
			SoftwareVersion = txtSoftwareVer.Text;
		}

		private void comboBoxSerialPorts_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Changing the port or baud rate drops the current connection and connects again with
			// the new selection.
			DoDisconnect();
			btnConnect();
		}

		private void comboBoxBaudRate_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			DoDisconnect();
			btnConnect();
		}

		private void btnConnectPort_Click(object sender, EventArgs e)
		{
			DoDisconnect();
			btnConnect();
		}

		private void buttonDisconnect_Click(object sender, EventArgs e)
		{
			DoDisconnect();
		}

		private void btnGet4000_Click(object sender, EventArgs e)
		{
			string str = LanrovanRead(4000, 1);
			if (str.Contains("Error"))
				return;
			str = str.Replace(" ", "");
			// Only the first four hex digits, one 16-bit register, are used, read as a signed
			// value. An "Error" reply leaves the box as it was.
			short get_value = Int16.Parse(str.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
			txtReg4000.Text = get_value.ToString();
		}

		private void btnGet4003_Click(object sender, EventArgs e)
		{
			string str = LanrovanRead(4003, 1);
			if (str.Contains("Error"))
				return;
			str = str.Replace(" ", "");
			// Example: a reply "FF FE" becomes "FFFE" and shows -2.
			short get_value = Int16.Parse(str.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
			txtReg4003.Text = get_value.ToString();
		}

		private void btnGet4011_Click(object sender, EventArgs e)
		{
			string str = LanrovanRead(4011, 1);
			if (str.Contains("Error"))
				return;
			str = str.Replace(" ", "");
			short get_value = Int16.Parse(str.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
			txtReg4011.Text = get_value.ToString();
		}
	}
}
