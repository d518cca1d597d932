/*
 * Saves the communication log through the file dialog to a temporary file and checks that the file
 * holds the list box lines in the same order, including the reply line logged at connect. Clear
 * must then leave the list empty.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HitXMaster.Tests
{
    public class CommLogTests
    {
        [Fact]
        public void SaveWritesTheLogAndClearEmptiesIt()
        {
            using (var device = new FlowComputer("/dev/ttyUSB91"))
            using (var session = new FormSession(device.Link))
            {
                string file = Path.Combine(Path.GetTempPath(), "hitx-comlog.txt");
                File.Delete(file);
                var log = session.Get<ListBox>("listBoxCommLog");
                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabComPort");

                // The queued path is taken as the dialog's answer when btnSaveComLog asks where to
                // save.
                session.FileAnswers.Enqueue(file);
                session.Get<Button>("btnSaveComLog").PerformClick();
                // Comparing whole sequences makes order, count and text all matter, one file line
                // per list item.
                Assert.Equal(log.Items.Cast<string>(), File.ReadAllLines(file));
                Assert.Contains(File.ReadAllLines(file), line => line.Contains("RX: 01 03 04 00 bc 61 4e"));

                session.Get<Button>("buttonClear").PerformClick();
                Assert.Empty(log.Items);
            }
        }
    }
}
