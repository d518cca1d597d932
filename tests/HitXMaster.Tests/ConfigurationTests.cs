/*
 * Drives the configuration form through a FormSession tied to a FlowComputer. It clicks buttons,
 * menus and combos and sets box texts, then checks what the form shows, the messages it raises and
 * the READ and WRITE lines the device logged. Most tests call ReadConfiguration first, so the
 * fields hold the device's values before they are edited, saved or written back. Text and Table
 * read fields by control name and the grid as frequency and K-factor pairs, so expected values
 * compare as plain strings. Type replays the key and focus calls that the form's edit handlers
 * react to.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HitXMaster.Tests
{
    /// <summary>
    /// Port change, connect and disconnect; read, write, edit, save, load and print the
    /// configuration; then the rules they rest on.
    /// </summary>
    public class ConfigurationTests
    {
        private const string Link = "/dev/ttyUSB93";

        /// <summary>
        /// Fails at once unless the last message is the read success text, so later assertions
        /// never run against a form that was not filled.
        /// </summary>
        private static void ReadConfiguration(FormSession session)
        {
            session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabConfiguration");
            session.Get<Button>("cmdDeviceConfig").PerformClick();
            Assert.Equal("Configuration has been read from Device.", session.Messages.Last());
        }

        private static string Text(FormSession session, string name)
        {
            // Find with searchAll true walks every nested control, so boxes on any tab page are
            // reached. The first match is taken, and an unknown name throws an index exception
            // because the array is empty.
            return session.Form.Controls.Find(name, true)[0].Text;
        }

        private static string[] Table(FormSession session)
        {
            // The grid's blank new-row placeholder is skipped. Column 1 (frequency) and column 2
            // (K-factor) are joined by a space, giving "5.000 101.500" for the first point. A null
            // cell becomes an empty string in the concatenation.
            return session.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells[1].Value + " " + r.Cells[2].Value).ToArray();
        }

        // Types the text into the box and presses Enter, as tb_KeyPress and tb_LostFocus see it.
        private static void Type(FormSession session, TextBox box, string text)
        {
            // Focus comes first so that Focused, checked below, tells whether the Enter handling
            // already moved focus away.
            box.Focus();
            box.Text = text;
            // The last character goes first, so the handler sees an ordinary key before Enter; for
            // "25" that is '5'.
            session.Call("tb_KeyPress", box, new KeyPressEventArgs(text.Last()));
            session.Call("tb_KeyPress", box, new KeyPressEventArgs((char)Keys.Enter));
            // tb_LostFocus is only called by hand when focus is still on the box, so it does not
            // run a second time after Enter has moved focus.
            if (box.Focused)
            {
                session.Call("tb_LostFocus", box, EventArgs.Empty);
            }
        }

        [Fact]
        public void PortAndBaudChangeReconnectAndDisconnectCloses()
        {
            // A second device on another link gives the port combo somewhere to switch to.
            using (var other = new FlowComputer("/dev/ttyUSB96"))
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabComPort");
                // Selecting the port alone reopens _uart on the new link. The form then reads
                // register 1006 from that device at once, the same register cmdChangeSN later
                // writes the ID number to.
                session.Get<ComboBox>("comboBoxSerialPorts").SelectedItem = other.Link;
                Assert.Equal(other.Link, session.Get<SerialPort>("_uart").PortName);
                Assert.True(session.Get<SerialPort>("_uart").IsOpen);
                Assert.Contains(other.Lines, line => line.StartsWith("READ 1006 x1"));

                // A baud change reconfigures the open port without dropping the connection.
                session.Get<ComboBox>("comboBoxBaudRate").SelectedItem = "19200";
                Assert.Equal(19200, session.Get<SerialPort>("_uart").BaudRate);
                Assert.True(session.Form.isConnected);

                // Disconnect leaves _uart null rather than a closed port. A later configuration
                // read is refused with a message and does not touch the port.
                session.Get<Button>("buttonDisconnect").PerformClick();
                Assert.Null(session.Get<SerialPort>("_uart"));
                Assert.False(session.Form.isConnected);
                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabConfiguration");
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                Assert.Equal("Device is not present or disconnected.", session.Messages.Last());

                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabComPort");
                // Reconnecting restores the connected title.
                session.Get<Button>("btnConnectPort").PerformClick();
                Assert.True(session.Get<SerialPort>("_uart").IsOpen);
                Assert.Equal("Device Configuration - Connected", session.Form.Text);
                // The refused read gave the only message, so neither the port and baud changes nor
                // the reconnect raised one.
                Assert.Single(session.Messages);
            }
        }

        [Fact]
        public void ReadShowsEveryFieldAsTheDeviceHoldsIt()
        {
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                ReadConfiguration(session);
                var expected = new[]
                {
                    "txtSoftwareVer=2.500", "txtIDNumber=12345678", "txtPassword=1234", "cmbLockUnit=No", "textBoxSlaveID=1",
                    "txtSampleTime=10", "txtContrHour=8", "txtTurbineSN=1234567", "cmbFLowUnits=gal", "cmbTotalDec=2",
                    "cmbRateTime=min", "cmbRateDecimal=2", "cmbKFMethod=Linear", "cmbKFactorDec=3", "txtAvgKFactor=100.250",
                    "txtCutoffFreq=5", "cmbTablePoints=20", "txtSetTotFlow=54321.500", "txtTemperature=65.500",
                    "txtPressure=250.000", "txtRefTemp=60.000", "txtRefPres=14.730", "txtRefDensity=0.600", "txtZCompressibility=0.980", "cmbPulseFrequency=4",
                    "cmbPulseScale=1", "cmbAnalogOut=rate", "txtAnalogLow=0.000", "txtAnalogHigh=500.000",
                    "cmbAlarmOut=rate_high", "txtAlmTotSet=100000.000", "txtAlarmLow=10.000", "txtAlarmHigh=450.000",
                    "tbGrandTotalPM=1234567.500", "tbFlowRatePM=123.500", "tbCurrDayTotalPM=2345.750",
                    "tbPrevDayTotalPM=3456.250", "tbFlowTotalPM=54321.500",
                };
                // Each entry splits at '=' into a control name and its expected text. The pair is
                // rebuilt from the form, so a mismatch names the field that differs.
                Assert.Equal(expected, expected.Select(e => e.Split('=')[0] + "=" + Text(session, e.Split('=')[0])));
                string[] table = Table(session);
                // Twenty rows match cmbTablePoints=20. Rows 0, 12 and 19 cover both ends and a
                // middle point.
                Assert.Equal(20, table.Length);
                Assert.Equal("5.000 101.500", table[0]);
                Assert.Equal("500.000 100.000", table[12]);
                Assert.Equal("1600.000 99.125", table[19]);

                // The Configuration and Z Table menus read again (PageRefresh "Y") without a message.
                session.Get<TextBox>("txtPassword").Text = "0";
                // txtPassword was set to "0" just before, so seeing "1234" again shows the menu
                // reread the device.
                session.Get<ToolStripMenuItem>("configurationToolStripMenuItem").PerformClick();
                Assert.Equal("1234", Text(session, "txtPassword"));
                session.Get<TextBox>("tbGrandTotalPM").Text = "0";
                session.Get<ToolStripMenuItem>("zTableToolStripMenuItem").PerformClick();
                Assert.Equal("1234567.500", Text(session, "tbGrandTotalPM"));
                // Neither menu added a message, and reading never wrote to the device.
                Assert.Single(session.Messages);
                Assert.DoesNotContain(device.Lines, line => line.StartsWith("WRITE"));
            }
        }

        [Fact]
        public void WriteSendsEveryFieldAndTheTableAndReadsBackTheSame()
        {
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                ReadConfiguration(session);
                var grid = session.Get<DataGridView>("dataGridView1");
                // Row 12's frequency, row 19's K-factor and two Home boxes are changed, so the
                // write has values that differ from what was read.
                grid.Rows[12].Cells[1].Value = "555.000";
                grid.Rows[19].Cells[2].Value = "98.500";
                session.Get<TextBox>("txtAnalogHigh").Text = "600.000";
                session.Get<TextBox>("txtSetTotFlow").Text = "43210.750";
                // tbList maps each field name to its register. tbFlowTotalPM is left out because
                // after the write it shows the total typed into txtSetTotFlow, which is checked on
                // its own below.
                var fields = session.Form.tbList.Keys.Where(name => name != "tbFlowTotalPM").ToArray();
                var shown = fields.Select(name => Text(session, name)).ToArray();
                var table = Table(session);

                session.Get<Button>("cmdTransfer").PerformClick();
                Assert.Equal("All configuration data has been written to the device.", session.Messages.Last());
                var writes = device.Lines.Where(line => line.StartsWith("WRITE")).ToList();
                // For each register the last WRITE is taken, so a value sent more than once is
                // judged by its final form. 4009 carries 600, 2059 the frequency 555 and 2089 the
                // K-factor 98.5, written without trailing zeros.
                Assert.Equal(new[] { "WRITE 4005 = 1", "WRITE 4001 = 100", "WRITE 4003 = 2", "WRITE 4009 = 600", "WRITE 2059 = 555", "WRITE 2089 = 98.5" },
                    new[] { "4005", "4001", "4003", "4009", "2059", "2089" }.Select(reg => writes.Last(line => line.StartsWith("WRITE " + reg + " "))));
                // The range from 2011 up to 2090 holds all forty table writes, two per point for
                // twenty points. Ordinal string order matches number order here because every
                // register has four digits.
                Assert.Equal(2 * 20, writes.Count(line => string.CompareOrdinal(line, "WRITE 2011") >= 0 && string.CompareOrdinal(line, "WRITE 2090") < 0));
                // The Process Monitor's older total is not sent after Home's.
                Assert.Equal(new[] { "WRITE 7011 = 43210.75" }, writes.Where(line => line.StartsWith("WRITE 7011 ")));

                // After reading back, every field and table row must show exactly what was shown
                // before the write, formatting included.
                session.Get<Button>("cmdDeviceConfig").PerformClick();
                Assert.Equal(shown, fields.Select(name => Text(session, name)));
                Assert.Equal("43210.750", Text(session, "tbFlowTotalPM"));
                Assert.Equal(table, Table(session));
            }
        }

        [Fact]
        public void EditingAFieldOrComboWritesItsRegister()
        {
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                ReadConfiguration(session);
                session.Get<TabControl>("tabControl3").SelectedTab = session.Get<TabPage>("tabHome");
                var box = session.Get<TextBox>("txtSampleTime");
                // 25 lies inside the 1-80 limit, so it goes to register 1011 and the box's text is
                // black afterwards.
                Type(session, box, "25");
                Assert.True(device.WaitForLine("WRITE 1011 = 25", 2000));
                Assert.Equal(System.Drawing.Color.Black, box.ForeColor);

                // 99 is above the limit named in the message, and the box returns to the last
                // accepted 25.
                Type(session, box, "99");
                Assert.Equal("txtSampleTime value is outside allowable limits of 1-80", session.Messages.Last());
                Assert.Equal("25", box.Text);

                // A non-numeric entry is refused the same way and also leaves 25.
                Type(session, box, "2x");
                Assert.Equal("txtSampleTime value  is not numeric.", session.Messages.Last());
                Assert.Equal("25", box.Text);

                // Index 2 of the pulse frequency combo writes 50 to 4001. Assert.Single shows the
                // write happens once.
                session.Get<ComboBox>("cmbPulseFrequency").SelectedIndex = 2;
                Assert.True(device.WaitForLine("WRITE 4001 = 50"));
                Assert.Single(device.Lines, line => line.StartsWith("WRITE 4001 "));
                // Index 10 of cmbTablePoints sends 12 to register 2008.
                session.Get<ComboBox>("cmbTablePoints").SelectedIndex = 10;
                Assert.True(device.WaitForLine("WRITE 2008 = 12"));
                // Lines counted here mark where the K-factor units change starts. It adds no
                // WRITE, so that combo changes nothing on the device.
                int served = device.Lines.Count;
                session.Get<ComboBox>("cmbKFactorUnits").SelectedIndex = 2;
                Assert.DoesNotContain(device.Lines.Skip(served), line => line.StartsWith("WRITE"));

                session.Get<TextBox>("txtIDNumber").Text = "87654321";
                session.Get<Button>("cmdChangeSN").PerformClick();
                Assert.True(device.WaitForLine("WRITE 1006 = 87654321"));
                // Three messages in all: the read, the out-of-limits 99 and the non-numeric "2x".
                Assert.Equal(3, session.Messages.Count);
            }
        }

        [Fact]
        public void AnInvalidValueIsSkippedOrStopsTheWriteAndEditsStillWrite()
        {
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                ReadConfiguration(session);
                // "12,5" is not a valid rate. The queued Yes is the answer given when the transfer
                // asks about it.
                session.Get<TextBox>("txtAlarmRate").Text = "12,5";
                session.Answers.Enqueue(DialogResult.Yes);
                int before = device.Lines.Count;
                session.Get<Button>("cmdTransfer").PerformClick();
                Assert.Equal("All configuration data has been written to the device.", session.Messages.Last());
                // With Yes, the transfer skips only register 4014 and goes on; 4012 still receives
                // 100000 after it.
                Assert.DoesNotContain(device.Lines.Skip(before), line => line.StartsWith("WRITE 4014 "));
                Assert.Contains("WRITE 4012 = 100000", device.Lines.Skip(before));

                session.Get<TextBox>("txtIDNumber").Text = "x";
                // With No, the bad ID number stops the transfer.
                session.Answers.Enqueue(DialogResult.No);
                before = device.Lines.Count;
                session.Get<Button>("cmdTransfer").PerformClick();
                Assert.StartsWith("txtIDNumber value x has invalid value.", session.Messages.Last());
                session.Get<ComboBox>("cmbLockUnit").SelectedIndex = 1;
                // The only WRITE after the refused transfer is the lock combo's, so the transfer
                // sent nothing at all, while single edits still write.
                Assert.Equal(new[] { "WRITE 1008 = 1" }, device.Lines.Skip(before).Where(line => line.StartsWith("WRITE")));

                // A table cell emptied by Clear stops the write with a message, and edits still write.
                session.Get<TextBox>("txtIDNumber").Text = "12345678";
                var tabs = session.Get<TabControl>("tabControl3");
                tabs.SelectedTab = session.Get<TabPage>("tabFlow");
                session.Get<Button>("cmdClear").PerformClick();
                tabs.SelectedTab = session.Get<TabPage>("tabHome");
                session.Get<Button>("cmdTransfer").PerformClick();
                Assert.StartsWith("K-Factor table has invalid value.", session.Messages.Last());
                before = device.Lines.Count;
                session.Get<ComboBox>("cmbLockUnit").SelectedIndex = 0;
                // Writes waits until one WRITE has arrived, since the combo's write may land after
                // the call returns.
                Assert.Equal(new[] { "WRITE 1008 = 0" }, DeviceJobsTests.Writes(device, before, 1));
            }
        }

        [Fact]
        public void SaveThenLoadFillsTheSameValuesAndAForeignFileIsRefused()
        {
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                ReadConfiguration(session);
                string file = Path.Combine(Path.GetTempPath(), "hitx-config.txt");
                File.Delete(file);
                // A two-line comment checks that a multi-line box survives a save and load.
                session.Get<TextBox>("txtComment").Text = "line one" + Environment.NewLine + "line two";
                // template lists the field names the file holds; txtAlmTotSet is left out of the
                // comparison.
                var fields = session.Form.template.Where(name => name != "txtAlmTotSet").ToArray();
                var shown = fields.Select(name => Text(session, name)).ToArray();
                var table = Table(session);
                session.FileAnswers.Enqueue(file);
                session.Get<Button>("cmdSave").PerformClick();

                string[] lines = File.ReadAllLines(file);
                Assert.Equal(100, lines.Length);
                Assert.EndsWith("12345678", lines[1]);
                Assert.EndsWith("1600.000", lines[46]);
                Assert.EndsWith("99.125", lines[66]);

                // Boxes, a combo, a radio button and a table cell are changed so that the load has
                // to overwrite each kind of control.
                foreach (var name in new[] { "txtPassword", "txtTurbineSN", "txtComment", "txtContrHour", "txtCutoffFreq" })
                {
                    session.Get<TextBox>(name).Text = "7";
                }
                session.Get<ComboBox>("cmbFLowUnits").SelectedIndex = 3;
                session.Get<RadioButton>("rbAnalogOut3").Checked = true;
                session.Get<DataGridView>("dataGridView1").Rows[4].Cells[2].Value = "1.000";
                int before = device.Lines.Count;
                session.FileAnswers.Enqueue(file);
                session.Get<Button>("cmdLoadFromFile").PerformClick();
                Assert.Equal("DevConfig Configuration was loaded from file successfully", session.Messages.Last());
                Assert.Equal(shown, fields.Select(name => Text(session, name)));
                Assert.Equal(table, Table(session));
                // The saved analog mode is restored as rbAnalogOut1, undoing the rbAnalogOut3
                // choice.
                Assert.True(session.Get<RadioButton>("rbAnalogOut1").Checked);
                // Opening a file fills the form only; Download writes it.
                Assert.DoesNotContain(device.Lines.Skip(before), line => line.StartsWith("WRITE"));

                string foreign = Path.Combine(Path.GetTempPath(), "hitx-foreign.txt");
                // The second first line is exactly slot 0 as a saved file writes it, so a matching
                // header line alone is not enough to load.
                foreach (string firstLine in new[] { "Some other program's file", "Software Ver.   =      2.500" })
                {
                    File.WriteAllLines(foreign, new[] { firstLine });
                    session.FileAnswers.Enqueue(foreign);
                    session.Get<Button>("cmdLoadFromFile").PerformClick();
                    Assert.Equal("The requested file is not compatible with this version of Device Configuration.", session.Messages.Last());
                }
            }
        }

        [Fact]
        public void TheFileHoldsEachFieldAndTablePointInItsFixedSlot()
        {
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                ReadConfiguration(session);
                string file = Path.Combine(Path.GetTempPath(), "hitx-slots.txt");
                File.Delete(file);
                session.FileAnswers.Enqueue(file);
                // This menu item takes its path from the same queued dialog answer as cmdSave.
                session.Get<ToolStripMenuItem>("fileSaveStripMenu4").PerformClick();

                string[] lines = File.ReadAllLines(file);
                var slots = new[]
                {
                    "0 Software Ver.   =      2.500", "1 ID Number       =   12345678", "5 Contract Hour   =          8", "6 Turbine SN      =    1234567",
                    "7 FLow Units      =        gal", "11 Cutoff Freq.    =          5", "13 Table Points    =         20", "14 Avg. K-Factor   =    100.250",
                    "17 Analog Out      =       rate", "20 Alarm Out       =  rate_high", "24 Pulse Scale     =          1",
                    "25 K-Factor Units  =        gal", "27 Freq 1", "46 Freq 20", "47 K-Fact1", "66 K-Fact20", "67 K-Fact21",
                };
                Assert.Equal(slots, slots.Select(slot => slot.Split(' ')[0]).Select(n => n + " " + lines[int.Parse(n)].TrimEnd()).Select((line, i) => slots[i].Contains("Freq") || slots[i].Contains("K-Fact") ? line.Substring(0, slots[i].Length) : line));
                Assert.Equal(new[] { "5.000", "1600.000", "101.500", "99.125", "1.000" }, new[] { 27, 46, 47, 66, 67 }.Select(n => lines[n].Split('=')[1].Trim()));
            }
        }

        [Theory]
        [InlineData("txtSetTotFlow", "cmbTotalDec", 3, "100000", false)]
        [InlineData("txtSetTotFlow", "cmbTotalDec", 0, "100000", true)]
        [InlineData("txtAlarmRate", "cmbRateDecimal", 3, "1000", false)]
        [InlineData("txtAlarmRate", "cmbRateDecimal", 2, "1000", true)]
        public void TheLimitCheckTakesTheMaximumOfTheDecimalsChosen(string name, string decimals, int index, string value, bool written)
        {
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                // The limit follows the decimals chosen. With 3 decimals, 100000 for the total and
                // 1000 for the alarm rate are refused; with 0 and 2 decimals they are written.
                session.Get<ComboBox>(decimals).SelectedIndex = index;
                var box = session.Get<TextBox>(name);
                box.Text = value;
                // A digit key followed by LostFocus is the edit path here; no Enter is sent.
                session.Call("tb_KeyPress", box, new KeyPressEventArgs('0'));
                session.Call("tb_LostFocus", box, EventArgs.Empty);
                int register = session.Form.tbList[name];
                Assert.Equal(written, device.Lines.Contains("WRITE " + register + " = " + value));
                // A refused value gives exactly one out-of-limits message for that box, and a
                // written one gives none.
                Assert.Equal(written ? 0 : 1, session.Messages.Count(m => m.StartsWith(name + " value is outside allowable limits of ")));
            }
        }

        [Theory]
        [InlineData("txtPassword", "4321", "10 e1", "4321")]
        [InlineData("txtTurbineSN", "7654321", "00 74 cb b1", "7654321")]
        [InlineData("txtAnalogHigh", "750.5", "44 3b a0 00", "750.500")]
        [InlineData("txtSetTotFlow", "12345.25", "40 c8 1c a0 00 00 00 00", "12345.250")]
        public void EachTypeIsWrittenAndReadInItsBigEndianBytes(string name, string value, string bytes, string shown)
        {
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                ReadConfiguration(session);
                var box = session.Get<TextBox>(name);
                box.Text = value;
                session.Call("tb_KeyPress", box, new KeyPressEventArgs('0'));
                session.Call("tb_LostFocus", box, EventArgs.Empty);
                int register = session.Form.tbList[name];
                Assert.True(device.WaitForLine("WRITE " + register + " = " + value));

                // ReadOneRegister is given the register and a count of 1 and returns the text the
                // form shows. 750.5 comes back as "750.500", and the device logs the answered
                // bytes: two, four or eight here.
                Assert.Equal(shown, session.Call("ReadOneRegister", (ushort)register, 1));
                Assert.True(device.WaitForLine("READ " + register + " x1 -> " + bytes));
            }
        }

        [Fact]
        public void PrintWritesTheReportUnderTmpPath()
        {
            using (var device = new FlowComputer(Link))
            using (var session = new FormSession(device.Link))
            {
                ReadConfiguration(session);
                // The report goes under HitXData/tmp relative to the working directory, and is
                // resolved the same way here.
                string report = Path.GetFullPath("HitXData/tmp/tmp.txt");
                File.Delete(report);
                session.Get<Button>("cmdPrintConfig").PerformClick();

                string[] lines = File.ReadAllLines(report);
                Assert.Contains("               Device Configuration Settings for 12345678", lines);
                Assert.Contains(lines, line => line.StartsWith("Turbine SN      =") && line.EndsWith("1234567"));
                Assert.Contains(lines, line => line.StartsWith("Avg. K-Factor   =") && line.EndsWith("100.250"));
                Assert.Contains("Contract Hour   =          8", lines);
                Assert.Contains("Cutoff Freq.    =          5", lines);
                Assert.Contains("Frequency (Hz)        K-Factors (pulses/gal)", lines);
                // The last table row prints the frequency right-aligned in ten characters, 18
                // spaces, then the K-factor in ten: "  1600.000" and "    99.125".
                Assert.Contains("  1600.000" + new string(' ', 18) + "    99.125", lines);
            }
        }
    }
}
