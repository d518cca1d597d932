/*
 * Runs the HitXMaster form against a FlowComputer on a serial link and clicks its controls as a
 * user would. Each test then checks the K-factor grids, the average boxes, the messages shown and
 * the register writes the device logs. Paths queued in FileAnswers answer the form's file dialogs
 * in order, and Messages collects the texts the form shows. Grid column 1 holds frequencies and
 * column 2 K-factors. dataGridView1 shows the chosen unit, while dataGridView2 holds pulses per
 * gallon. The average goes to register 2006, point registers start at 2011, and the tests wait for
 * WRITE 2089 = 1 as the last write of a table.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HitXMaster.Tests
{
    public class KFactorTableTests
    {
        /// <summary>
        /// Joins the frequency and K-factor cells of one row with a space; an empty cell adds
        /// nothing, so a cleared row reads as a single space.
        /// </summary>
        private static string Cells(DataGridView grid, int row)
        {
            return grid.Rows[row].Cells[1].Value + " " + grid.Rows[row].Cells[2].Value;
        }

        [Fact]
        public void TableIsReadLoadedRestoredTransferredAndCleared()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabFlow");
                var grid = session.Get<DataGridView>("dataGridView1");

                // Reading the device fills twelve rows, each shown with three decimals.
                session.Get<Button>("cmdReadFreq").PerformClick();
                Assert.Equal(12, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("5.000 101.500", Cells(grid, 0));
                Assert.Equal("400.000 100.125", Cells(grid, 11));

                string data = Path.Combine(FlowComputer.RepoRoot, "tests", "HitXMaster.Tests", "Data");
                session.FileAnswers.Enqueue(Path.Combine(data, "KFactor.xls"));
                // cmdLoadExcel shows the sheet with three decimals and writes 2, the sheet's row
                // count, to register 2008. btnLoadfromExcel below shows the raw values 20 and
                // 1001.5.
                session.Get<Button>("cmdLoadExcel").PerformClick();
                Assert.Equal("20.000 1001.500", Cells(grid, 1));
                Assert.True(device.WaitForLine("WRITE 2008 = 2"));
                session.FileAnswers.Enqueue(Path.Combine(data, "KFactor.xlsx"));
                session.Get<Button>("btnLoadfromExcel").PerformClick();
                Assert.Equal("20 1001.5", Cells(grid, 1));

                // Restore brings back the twenty-point default table, starting at 4999.981 with
                // K-factor 1.000, and sets Table Points to 20.
                session.Get<Button>("btnRestoreTable").PerformClick();
                Assert.Contains("KFactor Table was restored to Default state. Please transfer Table to Device.", session.Messages);
                Assert.Equal("4999.981 1.000", Cells(grid, 0));
                Assert.Equal("20", session.Get<ComboBox>("cmbTablePoints").Text);

                // Counting lines first keeps only the writes made by this transfer.
                int before = device.Lines.Count;
                session.Get<Button>("btnTransferTable").PerformClick();
                Assert.True(device.WaitForLine("WRITE 2089 = 1"));
                // Writes to 2008 are left out so only point registers remain, in the order
                // frequency then K-factor for each point.
                var writes = device.Lines.Skip(before).Where(l => l.StartsWith("WRITE 20") && !l.StartsWith("WRITE 2008"));
                // Points 1-12 at 2011.. and 2035.., points 13-20 at 2059.. and 2075..
                var expected = Enumerable.Range(0, 20).SelectMany(i => new[]
                {
                    "WRITE " + (2011 + (i < 12 ? 0 : 24) + 2 * i) + " = " + (4999.981 + 0.001 * i).ToString("0.###"),
                    "WRITE " + (2035 + (i < 12 ? 0 : 16) + 2 * i) + " = 1",
                });
                // For point 13 (i = 12) the frequency goes to 2011 + 24 + 24 = 2059 and the
                // K-factor to 2035 + 16 + 24 = 2075. Frequencies step by 0.001 from 4999.981, so
                // point 20 is written as 5000.
                Assert.Equal(expected, writes);

                before = device.Lines.Count;
                // cmdSetFreq writes the table again together with the average at 2006, and none of
                // these writes may bring an exception reply.
                session.Get<Button>("cmdSetFreq").PerformClick();
                Assert.True(device.WaitForLine("WRITE 2006 = "));
                Assert.DoesNotContain(device.Lines.Skip(before), l => l.Contains("EXCEPTION"));
                Assert.Contains("WRITE 2011 = 4999.981", device.Lines.Skip(before));
                Assert.Contains("WRITE 2089 = 1", device.Lines.Skip(before));

                // Clearing empties the cells of row 0.
                session.Get<Button>("cmdClear").PerformClick();
                Assert.Equal(" ", Cells(grid, 0));
            }
        }

        [Fact]
        public void UnitChangesShowTheDevicesKFactorsAndAverageInTheChosenUnit()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                // Writes 1234.5 pulses/gal to point 1's K-factor register before the configuration
                // is read, so row 0 starts from a known value.
                session.Call("WriteOneRegister", (ushort)2035, "1234.5");
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabFlow");
                var grid = session.Get<DataGridView>("dataGridView1");
                // Select is lazy, so each unit is set only when Assert.Equal enumerates shown, in
                // list order. 1234.5 pulses/gal divided by about 3.7854 gives 326.120 pulses/L,
                // and times 1000 gives 326120.399 pulses/m3. The average of 100.250 becomes 26.483
                // and 26483.248 the same way.
                var shown = new[] { "Liters", "m3", "gal" }.Select(unit =>
                {
                    session.Get<ComboBox>("cmbKFactorUnits").Text = unit;
                    return grid.Columns[2].HeaderText + " " + grid.Rows[0].Cells[2].Value + " " + session.Get<TextBox>("txtAvgKFactor").Text;
                });
                Assert.Equal(new[]
                {
                    "K-Factor (Pulses/Liters) 326.120 26.483",
                    "K-Factor (Pulses/m3) 326120.399 26483.248",
                    "K-Factor (Pulses/gal) 1234.500 100.250",
                }, shown);
            }
        }

        [Fact]
        public void SheetsInOtherUnitsFillBothGridsAndWriteTableSendsPulsesPerGallon()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabFlow");
                var grid = session.Get<DataGridView>("dataGridView1");
                string data = Path.Combine(FlowComputer.RepoRoot, "tests", "HitXMaster.Tests", "Data");
                // A sheet in pulses/L switches the unit box to Liters and keeps its own values in
                // dataGridView1. dataGridView2 gets gallons: 301.250 times about 3.7854 is
                // 1140.355, and the 302.500 average becomes 1145.087.
                session.FileAnswers.Enqueue(Path.Combine(data, "KFactorLiters.xlsx"));
                session.Get<Button>("cmdLoadExcel").PerformClick();
                Assert.Equal("10.000 301.250", Cells(grid, 0));
                Assert.Equal("Liters K-Factor (Pulses/Liters)", session.Get<ComboBox>("cmbKFactorUnits").Text + " " + grid.Columns[2].HeaderText);
                double gallons = System.Convert.ToDouble(session.Get<DataGridView>("dataGridView2").Rows[0].Cells[2].Value);
                Assert.Equal("1140.355", gallons.ToString("0.000"));
                Assert.Equal("302.500 1145.087", session.Get<TextBox>("txtAvgKFactor").Text + " " + session.Get<TextBox>("txtAvgKFactorGal").Text);

                // Writing the table sends the gallon values to 2006 and 2035, while the Liters
                // grid keeps its values.
                session.Get<Button>("cmdSetFreq").PerformClick();
                Assert.True(device.WaitForLine("WRITE 2006 = 1145.087"));
                Assert.Contains("WRITE 2035 = 1140.355", device.Lines);
                Assert.Equal("10.000 301.250", Cells(grid, 0));

                // A second sheet, in m3, replaces the first, and its average shows as 1320000.000.
                session.FileAnswers.Enqueue(Path.Combine(data, "KFactorM3.xlsx"));
                session.Get<Button>("cmdLoadExcel").PerformClick();
                Assert.Equal("1320000.000", session.Get<TextBox>("txtAvgKFactor").Text);
            }
        }

        [Fact]
        public void OtherUnitsReachTheDeviceAndTheFileAsTheyShouldBeRead()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                var tabs = session.Get<TabControl>("tabControl3");
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                tabs.SelectedTab = session.Get<TabPage>("tabFlow");
                // In bbl, point 1's 101.5 pulses/gal shows as 4263 (101.5 times 42).
                session.Get<ComboBox>("cmbKFactorUnits").Text = "bbl";
                Assert.Equal("5.000 4263.000", Cells(session.Get<DataGridView>("dataGridView1"), 0));
                int before = device.Lines.Count;
                // btnTransferTable sends only the table, while cmdTransfer sends both table and
                // average. So 2035 gets the gallon value twice and 2006 gets it once.
                session.Get<Button>("btnTransferTable").PerformClick();
                tabs.SelectedTab = session.Get<TabPage>("tabHome");
                session.Get<Button>("cmdTransfer").PerformClick();
                var writes = device.Lines.Skip(before).ToArray();
                Assert.Equal(new[] { "WRITE 2035 = 101.5", "WRITE 2035 = 101.5" }, writes.Where(l => l.StartsWith("WRITE 2035 ")));
                Assert.Equal(new[] { "WRITE 2006 = 100.25" }, writes.Where(l => l.StartsWith("WRITE 2006 ")));

                // Saved and opened in bbl, the average keeps both its boxes, and Write Table sends pulses/gal.
                string file = Path.Combine(Path.GetTempPath(), "hitx-bbl.txt");
                // File.Delete does nothing when the file is absent; deleting first means the file
                // loaded below is the one this save wrote.
                File.Delete(file);
                session.FileAnswers.Enqueue(file);
                session.Get<Button>("cmdSave").PerformClick();
                session.FileAnswers.Enqueue(file);
                session.Get<Button>("cmdLoadFromFile").PerformClick();
                // After the round trip, the bbl box reads 4210.5 (100.25 times 42) and the gallon
                // box still reads 100.25.
                Assert.Equal("4210.500 100.250", session.Get<TextBox>("txtAvgKFactor").Text + " " + session.Get<TextBox>("txtAvgKFactorGal").Text);
                before = device.Lines.Count;
                tabs.SelectedTab = session.Get<TabPage>("tabFlow");
                // Even with bbl shown, only the gallon average reaches 2006.
                session.Get<Button>("cmdSetFreq").PerformClick();
                Assert.Equal(new[] { "WRITE 2006 = 100.25" }, device.Lines.Skip(before).Where(l => l.StartsWith("WRITE 2006 ")));
            }
        }

        [Fact]
        public void ASheetLoadedFromExcelIsSavedAndOpenedAgain()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                var tabs = session.Get<TabControl>("tabControl3");
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                tabs.SelectedTab = session.Get<TabPage>("tabFlow");
                // Two table points match the two data rows of KFactor.xlsx.
                session.Get<ComboBox>("cmbTablePoints").Text = "2";
                session.FileAnswers.Enqueue(Path.Combine(FlowComputer.RepoRoot, "tests", "HitXMaster.Tests", "Data", "KFactor.xlsx"));
                session.Get<Button>("btnLoadfromExcel").PerformClick();
                string file = Path.Combine(Path.GetTempPath(), "hitx-excel.txt");
                File.Delete(file);
                tabs.SelectedTab = session.Get<TabPage>("tabHome");
                session.FileAnswers.Enqueue(file);
                // The saved text file has one line per point, such as "Freq 2 " and "K-Fact2 ",
                // each value with three decimals.
                session.Get<Button>("cmdSave").PerformClick();
                var lines = File.ReadAllLines(file);
                Assert.EndsWith("20.000", lines.Single(l => l.StartsWith("Freq 2 ")));
                Assert.EndsWith("1001.500", lines.Single(l => l.StartsWith("K-Fact2 ")));

                session.FileAnswers.Enqueue(file);
                // Opening the saved file puts the Excel values back in row 1.
                session.Get<Button>("cmdLoadFromFile").PerformClick();
                tabs.SelectedTab = session.Get<TabPage>("tabFlow");
                Assert.Equal("20.000 1001.500", Cells(session.Get<DataGridView>("dataGridView1"), 1));
            }
        }

        [Fact]
        public void ATableShorterThanTablePointsGivesTheMessageAndWritesNoPoint()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                var tabs = session.Get<TabControl>("tabControl3");
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                tabs.SelectedTab = session.Get<TabPage>("tabFlow");
                var points = session.Get<ComboBox>("cmbTablePoints");
                // Reading with twelve points and then asking for thirteen leaves the grid one row
                // short.
                points.Text = "12";
                session.Get<Button>("cmdReadFreq").PerformClick();
                points.Text = "13";
                int before = device.Lines.Count;
                string file = Path.Combine(Path.GetTempPath(), "hitx-short.txt");
                File.Delete(file);
                // The path is queued for the save dialog in case cmdSave gets as far as asking for
                // a file.
                session.FileAnswers.Enqueue(file);
                var actions = new System.Action[]
                {
                    () => session.Get<ComboBox>("cmbKFactorUnits").Text = "Liters",
                    () => session.Get<Button>("cmdSetFreq").PerformClick(),
                    () => session.Get<Button>("btnTransferTable").PerformClick(),
                    () => { tabs.SelectedTab = session.Get<TabPage>("tabHome"); session.Get<Button>("cmdTransfer").PerformClick(); },
                    () => session.Get<Button>("cmdSave").PerformClick(),
                    () => session.Get<Button>("cmdPrintConfig").PerformClick(),
                };
                // Messages are cleared before each action, so each check sees only that action's
                // texts.
                foreach (var action in actions)
                {
                    session.Messages.Clear();
                    action();
                    Assert.Equal("K-Factor table has less rows than Table Points requires.", session.Messages.FirstOrDefault());
                    Assert.DoesNotContain("K-Factor Table has been transferred to the device.", session.Messages);
                }
                // The ordinal range takes in every line from "WRITE 2011" up to, but not
                // including, "WRITE 2090". That covers all point writes and the closing write to
                // 2089.
                Assert.DoesNotContain(device.Lines.Skip(before), l => string.CompareOrdinal(l, "WRITE 2011") >= 0 && string.CompareOrdinal(l, "WRITE 2090") < 0);
            }
        }

        [Fact]
        public void AStoppedTableWriteGivesItsMessageAndEditsStillWrite()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                var tabs = session.Get<TabControl>("tabControl3");
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                tabs.SelectedTab = session.Get<TabPage>("tabFlow");
                var grid = session.Get<DataGridView>("dataGridView1");
                // Setting row 1's frequency to 1.000, below row 0's 5.000, breaks the ascending
                // order.
                grid.Rows[1].Cells[1].Value = "1.000";
                // cmdClear empties the table, so the later steps report an invalid value. A null
                // message marks a step with nothing to check.
                var steps = new System.Tuple<string, string>[]
                {
                    System.Tuple.Create("cmdSetFreq", "Frequency must be set in ascending order."),
                    System.Tuple.Create("cmdClear", (string)null),
                    System.Tuple.Create("btnTransferTable", "K-Factor table has invalid value."),
                    System.Tuple.Create("cmdSetFreq", "K-Factor table has invalid value."),
                };
                var locks = session.Get<ComboBox>("cmbLockUnit");
                foreach (var step in steps)
                {
                    session.Messages.Clear();
                    session.Get<Button>(step.Item1).PerformClick();
                    if (step.Item2 == null)
                    {
                        continue;
                    }
                    Assert.StartsWith(step.Item2, session.Messages.Single());
                    // Events are back: a Lock Unit pick on Home writes its register.
                    tabs.SelectedTab = session.Get<TabPage>("tabHome");
                    int before = device.Lines.Count;
                    // Flipping between indexes 0 and 1 always changes the selection, so the change
                    // handler must run and send a single write to 1008.
                    locks.SelectedIndex = 1 - locks.SelectedIndex;
                    Assert.Equal(new[] { "WRITE 1008 = " + locks.SelectedIndex }, DeviceJobsTests.Writes(device, before, 1));
                    tabs.SelectedTab = session.Get<TabPage>("tabFlow");
                }
            }
        }

        [Fact]
        public void RestoreConvertsAllTwentyDefaultPointsFromTheShownUnit()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabFlow");
                // Only twelve table points are in use, yet Restore must still convert all twenty
                // default rows to gallons.
                session.Get<ComboBox>("cmbTablePoints").Text = "12";
                session.Get<ComboBox>("cmbKFactorUnits").Text = "Liters";
                session.Get<Button>("btnRestoreTable").PerformClick();
                var gallons = session.Get<DataGridView>("dataGridView2");
                // 1 pulse/L is 3.785 pulses/gal, at point 20 as at point 1.
                Assert.Equal(new[] { "3.785", "3.785" }, new[] { 0, 19 }.Select(r => gallons.Rows[r].Cells[2].Value.ToString()));
            }
        }

        [Fact]
        public void ACommaDecimalCultureReadsShowsAndWritesTheDevicesNumbers()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so the test checks that numbers shown,
            // read and written do not follow the thread culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (var device = new FlowComputer("/dev/ttyUSB94"))
                using (var session = new FormSession(device.Link))
                {
                    var tabs = session.Get<TabControl>("tabControl3");
                    session.Get<Button>("cmdDeviceConfig").PerformClick();
                    // The total-flow box still shows a point, and the writes carry 54321.5, 5 and
                    // 101.5 with points too.
                    Assert.Equal("54321.500", session.Get<TextBox>("txtSetTotFlow").Text);
                    int before = device.Lines.Count;
                    session.Get<Button>("cmdTransfer").PerformClick();
                    var writes = device.Lines.Skip(before).ToArray();
                    Assert.Contains("WRITE 7011 = 54321.5", writes);
                    Assert.Contains("WRITE 2011 = 5", writes);
                    Assert.Contains("WRITE 2035 = 101.5", writes);

                    tabs.SelectedTab = session.Get<TabPage>("tabFlow");
                    Assert.Equal("5.000 101.500", Cells(session.Get<DataGridView>("dataGridView1"), 0));
                    before = device.Lines.Count;
                    // Point 19 (i = 18) is written at 2011 + 24 + 36 = 2071.
                    session.Get<Button>("cmdSetFreq").PerformClick();
                    // The default table first: point 19 is 4999.999.
                    Assert.Contains("WRITE 2071 = 4999.999", device.Lines.Skip(before));
                }
            }
            finally
            {
                // Restoring the culture in finally keeps later tests on this thread from running
                // in de-DE.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
