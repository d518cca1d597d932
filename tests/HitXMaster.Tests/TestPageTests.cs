/*
 * Exercises the Test page, and the device-id parser on the Com Port tab, through a FormSession
 * bound to a FlowComputer. Register reads and writes go through txtRegNoTst, txtRegQtyTst and
 * txtValueTst, and each write is confirmed against the device's logged lines. The event-log
 * converter is driven by Convert, which fills the register and the old and new hex strings and
 * presses one button. The theory then checks the text shown for each register's type or list of
 * names.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HitXMaster.Tests
{
    public class TestPageTests
    {
        private const string Port = "/dev/ttyUSB92";

        private static FormSession OpenTestPage(FlowComputer device)
        {
            var session = new FormSession(device.Link);
            session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabTest");
            return session;
        }

        /// <summary>
        /// Inside this class the name Convert means this helper, not System.Convert, which the file
        /// does not import.
        /// </summary>
        private static void Convert(FormSession session, string register, string oldHex, string newHex)
        {
            session.Get<TextBox>("txtRegNoTst").Text = register;
            session.Get<TextBox>("txtHex").Text = oldHex;
            session.Get<TextBox>("txtHexNew").Text = newHex;
            session.Get<Button>("btnTestEventLog").PerformClick();
        }

        [Fact]
        public void TestPageReadsWritesShowsPointersConvertsAndParsesSlaveIds()
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenTestPage(device))
            {
                var value = session.Get<TextBox>("txtValueTst");
                session.Get<TextBox>("txtRegNoTst").Text = "2006";
                session.Get<TextBox>("txtRegQtyTst").Text = "1";
                session.Get<Button>("btnReadTst").PerformClick();
                // Reads show three decimal places, so 100.25 comes back as "100.250".
                Assert.Equal("100.250", value.Text);
                value.Text = "55.5";
                session.Get<Button>("btnWriteTst").PerformClick();
                Assert.True(device.WaitForLine("WRITE 2006 = 55.5"));
                // Emptying the box first means "55.500" can only come from the read, not from the
                // text typed for the write.
                value.Text = "";
                session.Get<Button>("btnReadTst").PerformClick();
                Assert.Equal("55.500", value.Text);

                // Two values (an FP64 and an FP32) are shorter than the three-value layout: shown raw.
                session.Get<TextBox>("txtRegNoTst").Text = "7005";
                session.Get<TextBox>("txtRegQtyTst").Text = "2";
                session.Get<Button>("btnReadTst").PerformClick();
                // Trim and ToUpper let spacing at the ends and the case of the hex digits vary.
                Assert.Equal("41 32 D6 87 80 00 00 00 42 F7 00 00", session.Get<TextBox>("txtResponse").Text.Trim().ToUpper());
                session.Get<TextBox>("txtRegQtyTst").Text = "1";

                session.Get<Button>("btnReadHourlyLog").PerformClick();
                session.Get<Button>("btnReadDailyLog").PerformClick();
                session.Get<Button>("btnReadEventLog").PerformClick();
                // The pointer buttons fill pairs of boxes. 7000 reads 23 and 7018 reads 0, the
                // range 0 to 23 that the hourly download returns by default.
                Assert.Equal(new[] { "23.000", "0.000", "6.000", "0.000", "5.000", "0.000" },
                    new[] { "txt7000Val", "txt7018Val", "txt7001Val", "txt7019Val", "txt7002Val", "txt7020Val" }.Select(n => session.Get<TextBox>(n).Text));

                Convert(session, "2000", "40000000", "41200000");
                // For register 2000 both values come back as names rather than numbers.
                Assert.Equal("L", session.Get<TextBox>("txtHexConverted").Text);
                Assert.Equal("nm3", session.Get<TextBox>("txtHexConvertedNew").Text);

                session.Get<TabControl>("tabControl2").SelectedTab = session.Get<TabPage>("tabComPort");
                // The text is split on commas with the spaces dropped, and the first id becomes
                // the selected one.
                session.Get<TextBox>("txtFoundDevices").Text = "1, 5, 7";
                session.Get<Button>("btnParseDevices").PerformClick();
                var ids = session.Get<ComboBox>("cmbSlaveID");
                Assert.Equal(new[] { "1", "5", "7" }, ids.Items.Cast<string>());
                Assert.Equal("1", ids.Text);
            }
        }

        /// <summary>
        /// U16 and U32 registers show whole numbers, and FP32 and FP64 show three decimals; an FP64
        /// value takes 16 hex digits. For 4011 a value with a name shows the name, and one without
        /// shows its number followed by " Error".
        /// </summary>
        [Theory]
        [InlineData("1007", "44960000", "00000000", "1200", "0")]                  // U16
        [InlineData("1005", "49742400", "3F800000", "1000000", "1")]               // U32
        [InlineData("2006", "42C80000", "3F800000", "100.000", "1.000")]           // FP32
        [InlineData("4012", "41678C29DCCCCCCD", "4059000000000000", "12345678.900", "100.000")] // FP64
        [InlineData("4011", "40A00000", "00000000", "test", "off")]               // by name
        [InlineData("4011", "41000000", "3F800000", "8 Error", "1 Error")]        // no such name
        public void EventLogValuesConvertByTypeOrByLimitNames(string register, string oldHex, string newHex, string oldShown, string newShown)
        {
            using (var device = new FlowComputer(Port))
            using (var session = OpenTestPage(device))
            {
                Convert(session, register, oldHex, newHex);
                Assert.Equal(oldShown, session.Get<TextBox>("txtHexConverted").Text);
                Assert.Equal(newShown, session.Get<TextBox>("txtHexConvertedNew").Text);
            }
        }
    }
}
