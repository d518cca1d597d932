/*
 * Tests the Z Table tab through a FormSession bound to the device: loading a text table into
 * dataGridView3, downloading it as register writes, uploading it back and saving it. TableFile's
 * first two lines are skipped on load, and the rest become the grid's header row and data rows,
 * split on single spaces. Shown flattens the bound DataTable into its column names followed by its
 * rows, so a whole table compares in one assertion. The failure tests pause the device process
 * with signals, or disconnect the port, so the first write fails.
 */
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HitXMaster.Tests
{
    public class ZTableTests
    {
        private const string Port = "/dev/ttyUSB92";

        /// <summary>
        /// The third entry gives the column names, Temp(F) then 100, 150, 200. Each later entry is
        /// a row temperature followed by its three values.
        /// </summary>
        private static readonly string[] TableFile =
        {
            "Saved from HIT-4G", "Composition: methane", "Temp(F) 100 150 200",
            "40 0.99 0.98 0.97", "50 0.985 0.975 0.965", "60 0.98 0.97 0.96",
        };

        private static FormSession OpenZTable(FlowComputer device)
        {
            var session = new FormSession(device.Link);
            session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabZTable");
            return session;
        }

        private static string[][] Shown(FormSession session)
        {
            // Reads the bound DataTable rather than the grid cells, so the column names from the
            // header row come first in the result.
            var table = (DataTable)session.Get<DataGridView>("dataGridView3").DataSource;
            return new[] { table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray() }
                .Concat(table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v.ToString()).ToArray())).ToArray();
        }

        [Fact]
        public void ZTableLoadedDownloadedUploadedAndSavedComesBackTheSame()
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenZTable(device))
            {
                string input = Path.Combine(Path.GetTempPath(), "hitx-ztable-in.txt");
                string output = Path.Combine(Path.GetTempPath(), "hitx-ztable-out.txt");
                File.WriteAllLines(input, TableFile);
                File.Delete(output);
                session.FileAnswers.Enqueue(input);
                session.Get<Button>("btnLoadZTable").PerformClick();
                Assert.Equal(TableFile.Skip(2).Select(l => l.Split(' ')), Shown(session));

                // Steps of 10 and 50 match the spacing of the row temperatures 40, 50, 60 and of
                // the column values 100, 150, 200.
                session.Get<TextBox>("txtTempStep").Text = "10";
                session.Get<TextBox>("txtPresStep").Text = "50";
                // One Yes is queued for the confirmation the download raises before sending rows.
                // Messages.Single also proves no other message appeared.
                session.Answers.Enqueue(DialogResult.Yes);
                session.Get<Button>("btnDownloadZTable").PerformClick();
                Assert.Equal("Continue sending data rows?", session.Messages.Single());
                Assert.True(device.WaitForLine("WRITE 9007"));
                // Rows go to 9006 numbered from 1, each as its values without the row temperature.
                Assert.Contains("WRITE 9006 row 1 = 0.99 0.98 0.97", device.Lines);
                Assert.Contains("WRITE 9006 row 3 = 0.98 0.97 0.96", device.Lines);

                // Clearing the DataSource means the table shown after upload must come from the
                // device, not be left over from the load.
                session.Get<DataGridView>("dataGridView3").DataSource = null;
                session.Get<TextBox>("txtTempStep").Text = "";
                session.Get<Button>("btnUploadZTable").PerformClick();
                Assert.Equal(TableFile.Skip(2).Select(l => l.Split(' ')), Shown(session));

                session.FileAnswers.Enqueue(output);
                session.Get<Button>("btnSaveZTable").PerformClick();
                // The save must give back the loaded file exactly, including the two lines that
                // load skips.
                Assert.Equal(TableFile, File.ReadAllLines(output));
            }
        }

        [Fact]
        public void UploadReadsRowsOneToNWithFourBytesAColumn()
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenZTable(device))
            {
                // No table is loaded first, so the grid holds what the device returns. Column
                // values rise by 50 from 100, and row temperatures rise by 10 from 40.
                session.Get<Button>("btnUploadZTable").PerformClick();
                // The stand-in's table: 3 rows of 4 columns, row r column c holding 0.99 - 0.01r - 0.005(c-1).
                var expected = new[] { new[] { "Temp(F)", "100", "150", "200", "250" } }.Concat(Enumerable.Range(1, 3).Select(r =>
                    new[] { (40 + 10 * (r - 1)).ToString() }.Concat(Enumerable.Range(1, 4).Select(c => ((float)(0.99 - 0.01 * r - 0.005 * (c - 1))).ToString())).ToArray()));
                // For row 2, column 3 the expected value is 0.99 - 0.02 - 0.01 = 0.96. The double
                // is cast to float before ToString so its text matches a four-byte value.
                Assert.Equal(expected, Shown(session));
            }
        }

        internal static void Signal(FlowComputer device, string signal)
        {
            // Reads the device's private _process field by reflection and runs kill with the given
            // signal against that process id. It waits for kill to exit, so the signal is sent
            // before the next step; STOP suspends the process and CONT resumes it.
            var process = (Process)typeof(FlowComputer).GetField("_process", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(device);
            Process.Start(new ProcessStartInfo("kill", "-" + signal + " " + process.Id) { UseShellExecute = false }).WaitForExit();
        }

        private static void LoadTableWithSteps(FormSession session)
        {
            string input = Path.Combine(Path.GetTempPath(), "hitx-ztable-in.txt");
            File.WriteAllLines(input, TableFile);
            session.FileAnswers.Enqueue(input);
            session.Get<Button>("btnLoadZTable").PerformClick();
            session.Get<TextBox>("txtTempStep").Text = "10";
            session.Get<TextBox>("txtPresStep").Text = "50";
        }

        [Fact]
        public void FailedWriteStopsTheDownload()
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenZTable(device))
            {
                LoadTableWithSteps(session);
                // The stand-in, stopped, answers nothing: the first write (9000) fails.
                Signal(device, "STOP");
                session.Get<Button>("btnDownloadZTable").PerformClick();
                // The process resumes only after the click returns, so the failure was reported
                // while the device could not answer. Once resumed, it still logs the write of 3 to
                // 9000, and no write to 9001 follows.
                Signal(device, "CONT");
                // The failure message is the only one, so the download stopped before its
                // confirmation prompt.
                Assert.Equal(new[] { "Z Table Download failed!" }, session.Messages);
                Assert.True(device.WaitForLine("WRITE 9000 = 3"));
                Assert.DoesNotContain(device.Lines, l => l.StartsWith("WRITE 9001"));
            }
        }

        [Fact]
        public void DownloadWhileDisconnectedFailsAtTheFirstWrite()
        {
            using (var device = new FlowComputer(Port))
            using (var session = new FormSession(device.Link))
            {
                var tabs = session.Get<TabControl>("tabControl2");
                tabs.SelectedTab = session.Get<TabPage>("tabComPort");
                session.Get<Button>("buttonDisconnect").PerformClick();
                tabs.SelectedTab = session.Get<TabPage>("tabZTable");
                LoadTableWithSteps(session);
                // Messages are cleared after the disconnect and load, so the assertion sees only
                // what the download raised.
                session.Messages.Clear();
                session.Get<Button>("btnDownloadZTable").PerformClick();
                Assert.Equal(new[] { "Z Table Download failed!" }, session.Messages);
            }
        }
    }
}
