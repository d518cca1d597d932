/*
 * Checks how the form connects when it opens. With a device on the saved port, the form connects
 * there, reads the ID and logs the clock read and a reply. With the saved port empty it scans,
 * skipping a listed port that fails to open. With no device anywhere it shows one message and
 * records that no device exists.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HitXMaster.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void StartConnectsOnTheSavedPort()
        {
            using (var device = new FlowComputer("/dev/ttyUSB91"))
            using (var session = new FormSession(device.Link))
            {
                var log = session.Get<ListBox>("listBoxCommLog");

                Assert.Equal("Device Configuration - Connected", session.Form.Text);
                Assert.Equal("12345678", session.Get<TextBox>("txtIDNumber").Text);
                // The clock read may be logged after the form has opened, so Pump keeps events
                // running until it shows up.
                Assert.True(session.Pump(() => log.Items.Cast<string>().Any(line => line.Contains("TX: 01 03 04 b0 00 06"))), "the clock read is logged");
                Assert.Contains(log.Items.Cast<string>(), line => line.Contains("RX: 01 03 04 00 bc 61 4e"));
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void ScanSkipsAPortThatWillNotOpen()
        {
            using (var device = new FlowComputer("/dev/ttyUSB91"))
            {
                // Made after the device's link, this port is listed, and scanned, first.
                const string broken = "/dev/ttyUSB86";
                System.IO.File.Delete(broken);
                // A symbolic link to a missing target lists the port but makes opening it fail
                // with "No such file or directory".
                System.Diagnostics.Process.Start("ln", "-s /nonexistent " + broken).WaitForExit();
                try
                {
                    // No device listens on the saved link, so the form has to scan, and it must
                    // reach the device's link past the broken one.
                    using (var session = new FormSession("/dev/ttyUSB85"))
                    {
                        Assert.Equal("Device Configuration - Connected", session.Form.Text);
                        Assert.Equal(device.Link, session.Get<System.IO.Ports.SerialPort>("_uart").PortName);
                        Assert.Contains(session.Get<ListBox>("listBoxCommLog").Items.Cast<string>(), line => line.Contains("No such file or directory"));
                        Assert.Empty(session.Messages);
                    }
                }
                finally
                {
                    // The link is removed in finally, so a failed assertion does not leave it
                    // listed for later tests.
                    System.IO.File.Delete(broken);
                }
            }
        }

        [Fact]
        public void StartWithNoDeviceShowsTheMessage()
        {
            using (var session = new FormSession("/dev/ttyUSB97"))
            {
                Assert.NotEqual("Device Configuration - Connected", session.Form.Text);
                // One message and devExists false are the whole result of finding no device.
                Assert.Single(session.Messages);
                Assert.False(session.Form.devExists);
            }
        }
    }
}
