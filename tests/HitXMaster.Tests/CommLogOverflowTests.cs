/*
 * Checks that a full communication log spills into a dated overflow file. The test clears the log
 * on the Com Port tab and caps it at three entries. It then reads the serial number from the Home
 * page, which logs more lines than the cap allows. It waits for today's overflow file and expects
 * exactly three lines in it, including the logged reply line, which must no longer be in the list
 * box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HitXMaster.Tests
{
    public class CommLogOverflowTests
    {
        [Fact]
        public void FullLogRollsIntoTheOverflowFile()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                // The file name carries today's date as dd-MMM-yyyy, so the file is looked for
                // under the same day the test runs.
                string file = Path.Combine("HitXData", "tmp", "CommLogOverflow_" + DateTime.Now.ToString("dd-MMM-yyyy") + ".txt");
                File.Delete(file);
                var log = session.Get<ListBox>("listBoxCommLog");
                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabComPort");
                session.Get<Button>("buttonClear").PerformClick();
                // The cap is set after Clear, so the three entries count from an empty log.
                session.Form.commLogMax = 3;

                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabConfiguration");
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabHome");
                session.Get<Button>("cmdSerialNo").PerformClick();

                // Pump keeps the form running until the file exists, because the overflow is
                // written as traffic arrives. On failure the message shows what the log held.
                Assert.True(session.Pump(() => File.Exists(file)), string.Join("\n", log.Items.Cast<string>()));
                var lines = File.ReadAllLines(file);
                Assert.Equal(3, lines.Length);
                Assert.Contains(lines, line => line.Contains("RX: 01 03 04 00 bc 61 4e"));
                // The reply line is in the file and not in the list box, so lines that spill over
                // are moved out of the log rather than copied.
                Assert.DoesNotContain(log.Items.Cast<string>(), line => line.Contains("RX: 01 03 04 00 bc 61 4e"));
            }
        }
    }
}
