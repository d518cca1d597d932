using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HitXMaster.Tests
{
    public class KFactorTableTests
    {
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

                session.Get<Button>("cmdReadFreq").PerformClick();
                Assert.Equal(12, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("5.000 101.500", Cells(grid, 0));
                Assert.Equal("400.000 100.125", Cells(grid, 11));

                string data = Path.Combine(FlowComputer.RepoRoot, "tests", "HitXMaster.Tests", "Data");
                session.FileAnswers.Enqueue(Path.Combine(data, "KFactor.xls"));
                session.Get<Button>("cmdLoadExcel").PerformClick();
                Assert.Equal("20.000 1001.500", Cells(grid, 1));
                Assert.True(device.WaitForLine("WRITE 2008 = 2"));
                session.FileAnswers.Enqueue(Path.Combine(data, "KFactor.xlsx"));
                session.Get<Button>("btnLoadfromExcel").PerformClick();
                Assert.Equal("20 1001.5", Cells(grid, 1));

                session.Get<Button>("btnRestoreTable").PerformClick();
                Assert.Contains("KFactor Table was restored to Default state. Please transfer Table to Device.", session.Messages);
                Assert.Equal("4999.981 1.000", Cells(grid, 0));
                Assert.Equal("20", session.Get<ComboBox>("cmbTablePoints").Text);

                int before = device.Lines.Count;
                session.Get<Button>("btnTransferTable").PerformClick();
                Assert.True(device.WaitForLine("WRITE 2089 = 1"));
                var writes = device.Lines.Skip(before).Where(l => l.StartsWith("WRITE 20") && !l.StartsWith("WRITE 2008"));
                // Points 1-12 at 2011.. and 2035.., points 13-20 at 2059.. and 2075..
                var expected = Enumerable.Range(0, 20).SelectMany(i => new[]
                {
                    "WRITE " + (2011 + (i < 12 ? 0 : 24) + 2 * i) + " = " + (4999.981 + 0.001 * i).ToString("0.###"),
                    "WRITE " + (2035 + (i < 12 ? 0 : 16) + 2 * i) + " = 1",
                });
                Assert.Equal(expected, writes);

                before = device.Lines.Count;
                session.Get<Button>("cmdSetFreq").PerformClick();
                Assert.True(device.WaitForLine("WRITE 2006 = "));
                Assert.DoesNotContain(device.Lines.Skip(before), l => l.Contains("EXCEPTION"));
                Assert.Contains("WRITE 2011 = 4999.981", device.Lines.Skip(before));
                Assert.Contains("WRITE 2089 = 1", device.Lines.Skip(before));

                session.Get<Button>("cmdClear").PerformClick();
                Assert.Equal(" ", Cells(grid, 0));
            }
        }

        [Theory]
        [InlineData("gal", "Liters", "1000", "264.173")]
        [InlineData("gal", "bbl", "1000", "42000.000")]
        [InlineData("gal", "m3", "1000", "264172.875")]
        [InlineData("gal", "acf", "1000", "7480.551")]
        [InlineData("Liters", "gal", "1000", "3785.400")]
        public void UnitChangeRescalesTheKFactors(string from, string to, string kFactor, string converted)
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabFlow");
                var grid = session.Get<DataGridView>("dataGridView1");
                session.Get<Button>("cmdReadFreq").PerformClick();
                session.Get<ComboBox>("cmbKFactorUnits").Text = from;
                grid.Rows[0].Cells[2].Value = kFactor;
                grid.Columns[2].HeaderText = "K-Factor (Pulses/" + from + ")";

                session.Get<ComboBox>("cmbKFactorUnits").Text = to;

                Assert.Equal("5.000 " + converted, Cells(grid, 0));
                Assert.Equal("K-Factor (Pulses/" + to + ")", grid.Columns[2].HeaderText);
            }
        }
    }
}
