/*
 * Runs the form's single device jobs against a FlowComputer: printing the form, the process
 * monitor and its timer, setting the clock, totals, alarms and IDs, the output modes that leaving
 * the Outputs page puts back, the reference conditions, and saving settings on close. Device
 * writes may arrive after a click returns, so Writes polls the logged lines until enough WRITEs
 * have come. EmptyPrinterOutput and PrintedJob clear the printer's output file and then wait for a
 * complete PostScript job. Tests compare logged READ and WRITE lines and shown texts against fixed
 * values.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HitXMaster.Tests
{
    public class DeviceJobsTests
    {
        /// <summary>
        /// The stand-in's WRITE lines after its first skip lines, once count of them have come.
        /// </summary>
        internal static string[] Writes(FlowComputer device, int skip, int count)
        {
            // The lambda rereads Lines on each call, so the loop sees writes that arrive while it
            // sleeps.
            Func<string[]> writes = () => device.Lines.Skip(skip).Where(l => l.StartsWith("WRITE")).ToArray();
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // Polls every 20 ms for up to 5 s and then returns whatever it has. A short result
            // makes the caller's equality check fail with the writes actually seen.
            while (writes().Length < count && watch.ElapsedMilliseconds < 5000)
            {
                System.Threading.Thread.Sleep(20);
            }
            return writes();
        }

        /// <summary>
        /// The printer stand-in's output (stubs/printer/start.sh DIR makes DIR/printed.ps; CUPS_SERVER
        /// is DIR/cups.sock), emptied so the next job is all it holds.
        /// </summary>
        internal static string EmptyPrinterOutput()
        {
            string server = Environment.GetEnvironmentVariable("CUPS_SERVER");
            // The test fails with a setup hint instead of writing beside a missing socket path.
            Assert.False(string.IsNullOrEmpty(server), "CUPS_SERVER is not set: start the printer stand-in (README)");
            string file = Path.Combine(Path.GetDirectoryName(server), "printed.ps");
            // Truncating rather than deleting leaves the file in place and empty, so the next job
            // is all it holds.
            File.WriteAllText(file, "");
            return file;
        }

        /// <summary>
        /// The PostScript job in file once cupsd, which writes it in the background, has ended it.
        /// </summary>
        internal static string PrintedJob(string file)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            string job = File.ReadAllText(file);
            // The file is reread every 100 ms until the trimmed text ends in %%EOF, for up to 10
            // s. A partial job is returned if time runs out.
            while (!job.TrimEnd().EndsWith("%%EOF") && watch.ElapsedMilliseconds < 10000)
            {
                System.Threading.Thread.Sleep(100);
                job = File.ReadAllText(file);
            }
            return job;
        }

        [Fact]
        public void PrintFormSendsTheFormToThePrinter()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabHome");
                string file = EmptyPrinterOutput();
                session.Get<Button>("cmdPrintForm").PerformClick();
                // One page of PostScript on landscape paper: the media is wider than high.
                string job = PrintedJob(file);
                Assert.StartsWith("%!PS", job);
                Assert.Contains("%%Pages: 1", job);
                // Group 1 is the media width and group 2 its height. The assertion message shows
                // the matched line.
                var media = System.Text.RegularExpressions.Regex.Match(job, @"%%DocumentMedia: \S+ (\d+) (\d+)");
                Assert.True(int.Parse(media.Groups[1].Value) > int.Parse(media.Groups[2].Value), media.Value);
            }
        }

        [Fact]
        public void ProcessMonitorShowsReadingsAndUpdatesEverySecond()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabProcessMonitor");
                // One manual update fills the rate and both totals.
                session.Get<Button>("btnUpdateReadings").PerformClick();
                Assert.Equal("123.500", session.Get<TextBox>("tbFlowRatePM").Text);
                Assert.Equal("54321.500", session.Get<TextBox>("txtReadTotal").Text);
                Assert.Equal("54321.500", session.Get<TextBox>("tbFlowTotalPM").Text);

                var rate = session.Get<TextBox>("txtResfreshRatePM");
                // Both "x" and "2.5" are refused with the same message, so only a whole number is
                // taken as the refresh rate.
                foreach (string text in new[] { "x", "2.5" })
                {
                    rate.Text = text;
                    session.Get<Button>("btnStartAutoUpdate").PerformClick();
                    Assert.StartsWith("Refresh Rate is not numeric", session.Messages.Last());
                }
                Assert.Equal(2, session.Messages.Count);
                // After the refusals the start button is still enabled, so no timer was started.
                Assert.True(session.Get<Button>("btnStartAutoUpdate").Enabled);

                rate.Text = "1";
                session.Get<Button>("btnStartAutoUpdate").PerformClick();
                // Each timer tick reads register 7006, so the count of those READ lines tracks the
                // ticks.
                Func<int> reads = () => device.Lines.Count(l => l.StartsWith("READ 7006"));
                int first = reads();
                // With a rate of 1, two more reads must come within 3.5 s.
                Assert.True(session.Pump(() => reads() >= first + 2, 3500));
                session.Get<Button>("btnStopAutoUpdate").PerformClick();
                int stopped = reads();
                // Pump with a false condition runs events for the full 1.5 s, letting a timer that
                // kept going show up in the count.
                session.Pump(() => false, 1500);
                Assert.Equal(stopped, reads());
            }
        }

        [Fact]
        public void SetTimeGivesTheDeviceThePcClockShownOnHome()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabHome");
                // Writing 30 straight to register 1200 makes the date shown on Home end in 2030,
                // because the label follows the device's clock.
                session.Call("WriteOneRegister", (ushort)1200, "30");
                var date = session.Get<Label>("lblDate");
                Assert.True(session.Pump(() => date.Text.EndsWith("2030"), 3000));

                session.Get<Button>("btnSetTime").PerformClick();
                // Only the prefix is matched because the written value depends on the moment of
                // the click.
                Assert.True(device.WaitForLine("WRITE 1205 = "));
                // The date must match the PC's long en-US date, and the time its hours and
                // minutes.
                Assert.True(session.Pump(() => date.Text == DateTime.Now.ToString("D", new System.Globalization.CultureInfo("en-US")), 3000));
                Assert.Equal(DateTime.Now.ToString("HH:mm"), session.Get<Label>("lblTime").Text);

                // A clock read that times out gives zeros: the status ticks keep the date shown.
                string shown = date.Text;
                // The finally sends CONT whatever happens while pumping.
                ZTableTests.Signal(device, "STOP");
                try
                {
                    session.Pump(() => false, 2500);
                }
                finally
                {
                    ZTableTests.Signal(device, "CONT");
                }
                Assert.Equal(shown, date.Text);
            }
        }

        [Fact]
        public void TotalsAlarmsAndIdsAreWrittenAndRead()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                // click returns the name so it can be used as an expression lambda.
                Func<string, string> click = name => { session.Get<Button>(name).PerformClick(); return name; };
                Func<string, string> text = name => session.Get<TextBox>(name).Text;
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabHome");
                click("cmdReadTotal");
                Assert.Equal("54321.500", text("txtReadTotal"));
                session.Get<TextBox>("txtSetTotFlow").Text = "4321.5";
                click("cmdSetTotal");
                Assert.True(device.WaitForLine("WRITE 7011 = 4321.5"));
                click("cmdClearTotal");
                Assert.True(device.WaitForLine("WRITE 7011 = 0"));
                // Clearing writes 0 and also refreshes the shown total to "0.000".
                Assert.Equal("0.000", text("txtReadTotal"));
                // A total of 7 is set first, so btnClearTotal has a nonzero total to clear.
                session.Get<TextBox>("txtSetTotFlow").Text = "7";
                click("cmdSetTotal");
                Assert.True(device.WaitForLine("WRITE 7011 = 7"));
                int before = device.Lines.Count;
                click("btnClearTotal");
                Assert.Equal(new[] { "WRITE 7011 = 0" }, Writes(device, before, 1));
                click("cmdSerialNo");
                Assert.Equal("12345678", text("txtIDNumber"));
                click("cmdReadUnitID");
                Assert.Equal("2.500", text("txtSoftwareVer"));

                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabOutputs");
                session.Get<TextBox>("txtAlarmRate").Text = "321.5";
                session.Get<TextBox>("txtAlarmTotal").Text = "98765.25";
                click("cmdSetRateAlarm");
                click("cmdSetTotalAlarm");
                Assert.True(device.WaitForLine("WRITE 4014 = 321.5"));
                Assert.True(device.WaitForLine("WRITE 4012 = 98765.25"));
                // The boxes are emptied so the Get buttons have to refill them from the device.
                session.Get<TextBox>("txtAlarmRate").Text = "";
                session.Get<TextBox>("txtAlarmTotal").Text = "";
                click("cmdGetRateAlarm");
                click("cmdGetTotalAlarm");
                Assert.Equal("321.500", text("txtAlarmRate"));
                Assert.Equal("98765.250", text("txtAlarmTotal"));

                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabProcessMonitor");
                click("cmdReadRate");
                Assert.Equal("123.500", text("tbFlowRatePM"));
                // No step raised a message.
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void OutputsAreWrittenAndLeavingThePageRestoresAlarmAndPulseModes()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                var tabs = session.Get<TabControl>("tabControl3");
                // Index 2 is the Outputs page; entering it shows alarm mode button 1 and release
                // pulse checked.
                tabs.SelectedIndex = 2;
                Assert.True(session.Get<RadioButton>("rbAlarmOut1").Checked);
                Assert.True(session.Get<RadioButton>("rbReleasePulse").Checked);

                int before = device.Lines.Count;
                foreach (string button in new[] { "rbAnalogOut3", "rbAlarmOut5", "rbTestPulse" })
                {
                    session.Get<RadioButton>(button).Checked = true;
                }
                // The Get buttons read 4000, 4003 and 4011 back into their boxes, showing pulse
                // mode 2, 2 and alarm mode 5 after the clicks.
                session.Get<Button>("btnGet4000").PerformClick();
                session.Get<Button>("btnGet4003").PerformClick();
                session.Get<Button>("btnGet4011").PerformClick();
                Assert.Equal(new[] { "2", "2", "5" }, new[] { "txtReg4000", "txtReg4003", "txtReg4011" }.Select(t => session.Get<TextBox>(t).Text));
                // rbAnalogOut3 leaves the analog combo at index 2.
                Assert.Equal(2, session.Get<ComboBox>("cmbAnalogOut").SelectedIndex);

                // Leaving by index 0 writes alarm mode 2 and pulse mode 1 after the four writes
                // the clicks made.
                tabs.SelectedIndex = 0;
                // The analog button being cleared writes its own value first, then the chosen one.
                Assert.Equal(new[] { "WRITE 4005 = 1", "WRITE 4005 = 3", "WRITE 4011 = 5", "WRITE 4000 = 2", "WRITE 4011 = 2", "WRITE 4000 = 1" },
                    Writes(device, before, 6));
            }
        }

        [Theory]
        [InlineData("rbAlarmOut0", "0")]
        [InlineData("rbAlarmOut2", "2")]
        [InlineData("rbAlarmOut4", "4")]
        public void AlarmOutputRestoreWritesThePreviousMode(string mode, string value)
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                session.Get<TabControl>("tabControl3").SelectedIndex = 2;
                // Another mode first, so that choosing this one changes the selection.
                foreach (string button in new[] { mode == "rbAlarmOut4" ? "rbAlarmOut2" : "rbAlarmOut4", mode, "rbAlarmOut5", "rbAlarmOut1" })
                {
                    session.Get<RadioButton>(button).Checked = true;
                }
                Assert.Equal(new[] { "WRITE 4011 = " + value, "WRITE 4011 = 5", "WRITE 4011 = " + value },
                    Writes(device, 0, 4).Skip(1));
                Assert.Equal(value, session.Get<TextBox>("txt4011PrevValue").Text);
                Assert.Equal(int.Parse(value), session.Get<ComboBox>("cmbAlarmOut").SelectedIndex);
            }
        }

        [Fact]
        public void LeavingOutputsRestoresTheModesFoundOnEntryAndDisconnectedEntryIsRefused()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                // Writing 4 before entering makes 4 the alarm mode found on entry.
                session.Call("WriteOneRegister", (ushort)4011, "4");
                var tabs = session.Get<TabControl>("tabControl3");
                int before = device.Lines.Count;
                tabs.SelectedIndex = 2;
                session.Get<RadioButton>("rbAlarmOut5").Checked = true;
                session.Get<RadioButton>("rbTestPulse").Checked = true;
                tabs.SelectedIndex = 0;
                // Leaving writes back 4 and pulse mode 1, after the 5 and 2 the clicks wrote.
                Assert.Equal(new[] { "WRITE 4011 = 5", "WRITE 4000 = 2", "WRITE 4011 = 4", "WRITE 4000 = 1" }, Writes(device, before, 4));

                // Pulse mode 0: the read sets pulse scale 4003, a U16, to a two-byte 0.
                session.Call("WriteOneRegister", (ushort)4000, "0");
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                Assert.True(device.WaitForLine("WRITE 4003 = 0"));

                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabComPort");
                session.Get<Button>("buttonDisconnect").PerformClick();
                // Messages are cleared so Last() is the refusal raised when the page is entered.
                session.Messages.Clear();
                tabs.SelectedIndex = 2;
                Assert.Equal("Device is disconnected or not present.", session.Messages.Last());
                // The Get buttons read nothing, and their boxes keep what they showed.
                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabConfiguration");
                var shown = new[] { "txtReg4000", "txtReg4003", "txtReg4011" }.Select(t => session.Get<TextBox>(t).Text).ToArray();
                foreach (string button in new[] { "btnGet4000", "btnGet4003", "btnGet4011" })
                {
                    session.Get<Button>(button).PerformClick();
                }
                Assert.Equal(shown, new[] { "txtReg4000", "txtReg4003", "txtReg4011" }.Select(t => session.Get<TextBox>(t).Text));
            }
        }

        [Fact]
        public void ReferenceConditionsSetTemperaturePressureAndUnits()
        {
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                var tabs = session.Get<TabControl>("tabControl3");
                tabs.SelectedTab = session.Get<TabPage>("tabInputs");
                Func<string> shown = () => string.Join(" ", session.Get<TextBox>("txtRefTemp").Text, session.Get<Label>("labelRefTemp").Text,
                    session.Get<TextBox>("txtRefPres").Text, session.Get<Label>("labelRefPres").Text);
                var conditions = session.Get<ComboBox>("cmbRefConditions");
                // Index 1 sets 15 C and 1.013 BAR, and index 0 sets 70 F and 14.696 PSIA, boxes
                // and unit labels together.
                conditions.SelectedIndex = 1;
                Assert.Equal("15 C 1.013 BAR", shown());
                conditions.SelectedIndex = 0;
                Assert.Equal("70 F 14.696 PSIA", shown());

                // The calibrate button moves to the calibration tab.
                session.Get<Button>("btnCalibrateInputs").PerformClick();
                Assert.Equal("tabCalibrateInputs", tabs.SelectedTab.Name);
            }
        }

        [Fact]
        public void ClosingSavesThePortSettingsAndClosesThePort()
        {
            // The port is kept past the using block so its state can be checked after the form
            // closes.
            SerialPort port;
            using (var device = new FlowComputer("/dev/ttyUSB94"))
            using (var session = new FormSession(device.Link))
            {
                port = session.Get<SerialPort>("_uart");
                Assert.True(port.IsOpen);
                // The settings are changed in memory to other values. After Reload, the saved port
                // and 9600 show that closing wrote the form's own port settings over them.
                HitXCommon.Properties.Settings.Default.PortName = "COM9";
                HitXCommon.Properties.Settings.Default.Baud = 4800;
            }
            Assert.False(port.IsOpen);
            HitXCommon.Properties.Settings.Default.Reload();
            Assert.Equal("/dev/ttyUSB94", HitXCommon.Properties.Settings.Default.PortName);
            Assert.Equal(9600, HitXCommon.Properties.Settings.Default.Baud);
        }
    }
}
