/*
 * Drives the Logs tab of the main form through a FormSession bound to a FlowComputer on a fixed
 * port. Each test clicks menu items and reads back the grids, charts, message list and files they
 * produce. Hourly downloads are checked slot by slot against HourlyRecord, which builds the row
 * expected for each slot number. Saved CSV files are reopened and compared line for line, and
 * Excel files from the test Data folder must load into the same layout as CSV. Printing is checked
 * through the text captured as the job starts. Each test opens its own device and session in using
 * blocks, so both are disposed even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace HitXMaster.Tests
{
    public class LogsTests
    {
        private const string Port = "/dev/ttyUSB92";

        /// <summary>
        /// Every test starts on the Logs tab so the log menu items act on it.
        /// </summary>
        private static FormSession OpenLogs(FlowComputer device)
        {
            var session = new FormSession(device.Link);
            session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabLogs");
            return session;
        }

        private static void Click(FormSession session, string menu)
        {
            session.Get<ToolStripMenuItem>(menu).PerformClick();
        }

        /// <summary>
        /// Returns each grid row as its cell strings and leaves out the empty new-row line, so the
        /// result compares directly with the expected records.
        /// </summary>
        private static string[][] Shown(FormSession session, string grid)
        {
            return session.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
        }

        // Writes a device register from the Test page, as a user would.
        internal static void WriteRegister(FormSession session, FlowComputer device, string register, string value)
        {
            session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabTest");
            session.Get<TextBox>("txtRegNoTst").Text = register;
            session.Get<TextBox>("txtValueTst").Text = value;
            session.Get<Button>("btnWriteTst").PerformClick();
            // The space after the register number stops a line for a longer register from
            // satisfying the wait; for example, "WRITE 700 " does not match a line for 7000.
            Assert.True(device.WaitForLine("WRITE " + register + " "));
            // Returns to the Logs tab so callers can go on clicking log menu items without
            // reselecting it.
            session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabLogs");
        }

        // The stand-in's hourly record in slot k (stubs/flowcomputer.py): date, time, flow volume, run time.
        private static string[] HourlyRecord(int k)
        {
            // Slots above 23 hold no data and come back with a zero date, time and values; the
            // pointer test relies on this for slots 24, 25 and 764 to 766.
            if (k > 23)
            {
                return new[] { k.ToString(), "00/00/00", "00:00", "0", "0" };
            }
            // Slot 23 is the start of the current hour and each lower slot is one hour earlier. At
            // 14:37, slot 20 is 11:00 today and slot 0 is 15:00 yesterday.
            DateTime hour = DateTime.Now.Date.AddHours(DateTime.Now.Hour).AddHours(k - 23);
            // Flow and run time are linear in the slot, so slot 20 gives 130 and 3400, and slot 1
            // gives 101.5 and 3590.
            return new[] { k.ToString(), hour.ToString("yy/MM/dd"), hour.ToString("HH:00"), (100.0f + 1.5f * k).ToString(), (3600.0f - 10 * k).ToString() };
        }

        [Fact]
        public void HourlyLogDownloadsIntoGridAndChartSavesOpensAndPrints()
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenLogs(device))
            {
                string file = Path.Combine(Path.GetTempPath(), "hitx-hourly.csv");
                File.Delete(file);
                // Downloading before any log type is chosen only raises the message.
                Click(session, "downloadNewToolStripMenuItem");
                Assert.Equal("Log Type not Selected!", session.Messages.Last());

                // Index 1 of cmbLogType is the hourly log. With the default pointers the download
                // fills gvHourlyLog with slots 0 to 23, the same 23 and 0 the Test page shows for
                // 7000 and 7018.
                session.Get<ComboBox>("cmbLogType").SelectedIndex = 1;
                Click(session, "downloadNewToolStripMenuItem");
                string[][] rows = Shown(session, "gvHourlyLog");
                Assert.Equal(Enumerable.Range(0, 24).Select(HourlyRecord), rows);
                // The chart is read only after the device has logged its read.
                Assert.True(device.WaitForLine("READ 700 x23 ->"));
                var points = session.Get<Chart>("chartHourly").Series[0].Points;
                // Each point's Y value must equal the flow column (index 3) of the matching grid
                // row, in order.
                Assert.Equal(rows.Select(r => double.Parse(r[3])), Enumerable.Range(0, points.Count).Select(i => points[i].YValues[0]));

                // The queued path answers the save dialog. Reading the file back must give each
                // row comma-joined, followed by one empty line.
                session.FileAnswers.Enqueue(file);
                Click(session, "fileSaveToolStripMenuItem");
                Assert.Equal(rows.Select(r => string.Join(",", r)).Concat(new[] { "" }), File.ReadAllLines(file));

                // The saved hourly file opens as a daily log: every record comes back.
                session.Get<ComboBox>("cmbLogType").SelectedIndex = 2;
                // Index 2 selects the daily log, so the same file lands in gvDailyLog and plots 24
                // points in chartDaily.
                session.FileAnswers.Enqueue(file);
                Click(session, "fileOpenToolStripMenuItem");
                Assert.Equal(rows, Shown(session, "gvDailyLog"));
                Assert.Equal(24, session.Get<Chart>("chartDaily").Series[0].Points.Count);

                // The log's lines, as the job starts, all fit on its one page.
                string printed = DeviceJobsTests.EmptyPrinterOutput(), lines = null;
                // The handler is attached before the click and copies stringToPrint when the job
                // begins. By the time the click returns the field is empty, as the assertion below
                // shows.
                session.Get<System.Drawing.Printing.PrintDocument>("printDocument1").BeginPrint += (s, e) => lines = session.Get<string>("stringToPrint");
                Click(session, "printToolStripMenuItem");
                // Each row is printed as its comma-joined record followed by Environment.NewLine.
                Assert.Equal(string.Concat(rows.Select(r => string.Join(",", r) + Environment.NewLine)), lines);
                Assert.Equal("", session.Get<string>("stringToPrint"));
                // The text PrintedJob returns for the captured output must start with the
                // PostScript header and declare a single page.
                string job = DeviceJobsTests.PrintedJob(printed);
                Assert.StartsWith("%!PS", job);
                Assert.Contains("%%Pages: 1", job);
            }
        }

        /// <summary>
        /// The grid must hold every slot from the download pointer through the current pointer
        /// inclusive. In the second case the slots run 764, 765, 766 and then wrap to 0 and 1.
        /// </summary>
        [Theory]
        [InlineData("20", "25", new[] { 20, 21, 22, 23, 24, 25 })]
        [InlineData("764", "1", new[] { 764, 765, 766, 0, 1 })]
        public void ReadLogDecodesEachSlotFromDownloadToCurrentPointer(string download, string current, int[] slots)
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenLogs(device))
            {
                // Register 7018 takes the download pointer and 7000 the current pointer. Each
                // write is confirmed by WriteRegister before the next step.
                WriteRegister(session, device, "7018", download);
                WriteRegister(session, device, "7000", current);
                session.Get<ComboBox>("cmbLogType").SelectedIndex = 1;
                Click(session, "downloadNewToolStripMenuItem");
                Assert.Equal(slots.Select(HourlyRecord), Shown(session, "gvHourlyLog"));
            }
        }

        [Fact]
        public void ClearedHourlyLogIsReportedNotRead()
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenLogs(device))
            {
                // Register 3 is set to 1 before Download All. The check on device.Lines proves no
                // read of register 700 was sent at all, not only that the grid stayed empty.
                WriteRegister(session, device, "3", "1");
                session.Get<ComboBox>("cmbLogType").SelectedIndex = 1;
                Click(session, "downloadAllToolStripMenuItem");
                Assert.Equal("Hourly log is cleared.", session.Messages.Last());
                Assert.DoesNotContain(device.Lines, l => l.StartsWith("READ 700 "));
            }
        }

        /// <summary>
        /// Each records string holds one record per '|'-separated piece, and its comma-separated
        /// fields are the expected cells. The daily grid is checked with 5 fields and the event
        /// grid with 8.
        /// </summary>
        [Theory]
        [InlineData(2, "gvDailyLog", "1,03/01/26,08:00,2400,86400|2,03/02/26,08:00,2425,86300")]
        [InlineData(3, "gvEvents", "1,Change,03/01/26,08:00,2006,kFactor,100.25,55.5|2,Clear,03/02/26,09:30,3,clearHourly,0,1")]
        public void CsvLogOpensOneRecordALineAndSavesTheSameLines(int logType, string grid, string records)
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenLogs(device))
            {
                string input = Path.Combine(Path.GetTempPath(), "hitx-log-in.csv");
                string output = Path.Combine(Path.GetTempPath(), "hitx-log-out.csv");
                string[] lines = records.Split('|');
                // As File Save writes it: one line per grid row, the new-row line empty.
                File.WriteAllLines(input, lines.Concat(new[] { "" }));
                File.Delete(output);
                session.Get<ComboBox>("cmbLogType").SelectedIndex = logType;
                session.FileAnswers.Enqueue(input);
                Click(session, "fileOpenToolStripMenuItem");
                Assert.Equal(lines.Select(l => l.Split(',')), Shown(session, grid));

                session.FileAnswers.Enqueue(output);
                Click(session, "fileSaveToolStripMenuItem");
                // Saving the opened grid must reproduce the input file exactly, including its
                // trailing empty line.
                Assert.Equal(File.ReadAllLines(input), File.ReadAllLines(output));

                // A file whose last line is a record, with no blank line after it, opens whole too.
                File.WriteAllLines(input, lines);
                session.FileAnswers.Enqueue(input);
                Click(session, "fileOpenToolStripMenuItem");
                Assert.Equal(lines.Select(l => l.Split(',')), Shown(session, grid));
            }
        }

        [Theory]
        [InlineData("HourlyLog.xlsx", 1, "gvHourlyLog", "5,03/01/26,09:00,107.5,3550|6,03/02/26,09:30,109,3540")]
        [InlineData("EventLog.xlsx", 3, "gvEvents", "1,Change,03/01/26,09:00,2006,kFactor,100.25,55.5")]
        public void ExcelLogOpensWithDateAndTimeInTheCsvLayout(string file, int logType, string grid, string records)
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenLogs(device))
            {
                session.Get<ComboBox>("cmbLogType").SelectedIndex = logType;
                // The workbooks are read from the Data folder under the application base
                // directory. The expected cells use the same date and time strings a CSV file of
                // that log holds.
                session.FileAnswers.Enqueue(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", file));
                Click(session, "fileOpenToolStripMenuItem");
                Assert.Equal(records.Split('|').Select(l => l.Split(',')), Shown(session, grid));
            }
        }
    }
}
