/*
 * Sends one Modbus RTU read and one write through ModbusClient over a serial port opened on the
 * FlowComputer's link. For each request it checks both the reply bytes and the line the device
 * logs.
 */
using System.IO;
using System.IO.Ports;
using HitXLib.Protocols;
using Xunit;

namespace HitXMaster.Tests
{
    /// <summary>
    /// A real read and a real write through ModbusClient on the flow-computer stand-in's port.
    /// </summary>
    public class FlowComputerTests
    {
        /// <summary>
        /// Each call builds a new client at slave address 1 on the RTU codec, so no client state
        /// carries over between requests.
        /// </summary>
        private static CommResponse Execute(SerialPort port, ModbusCommand command)
        {
            var client = new ModbusClient(new ModbusRtuCodec()) { Address = 1 };
            return client.ExecuteGeneric(port.GetClient(), command);
        }

        private static byte[] Read(SerialPort port, ushort number)
        {
            // Reads one holding register and fails the test at once unless the exchange succeeded.
            var response = Execute(port, new ModbusCommand((byte)FunctionCodes.ReadHoldingRegisters) { Offset = number, Count = 1 });
            Assert.Equal(CommResponseStatus.Successful, response.Status);
            return response.Data.IncomingData.ToByteArray();
        }

        [Fact]
        public void ReadGivesTheIdNumber()
        {
            using (var device = new FlowComputer(Path.Combine(Path.GetTempPath(), "hitx-fc-read")))
            using (var port = new SerialPort(device.Link, 9600, Parity.None, 8, StopBits.One))
            {
                port.Open();
                byte[] reply = Read(port, 1006);

                // Reply bytes 0 to 2 are the address, function code and byte count. Bytes 3 to 6
                // are joined big-endian, so 00 bc 61 4e gives 12345678.
                Assert.Equal(12345678, (reply[3] << 24) | (reply[4] << 16) | (reply[5] << 8) | reply[6]);
                Assert.True(device.WaitForLine("READ 1006 x1 -> 00 bc 61 4e"));
            }
        }

        [Fact]
        public void WrittenValueIsKept()
        {
            using (var device = new FlowComputer(Path.Combine(Path.GetTempPath(), "hitx-fc-write")))
            using (var port = new SerialPort(device.Link, 9600, Parity.None, 8, StopBits.One))
            {
                port.Open();
                var command = new ModbusCommand((byte)FunctionCodes.WriteMultipleRegisters) { Offset = 2000, Count = 1, Data = new ushort[] { 0x00, 0x03 } };
                var response = Execute(port, command);

                Assert.Equal(CommResponseStatus.Successful, response.Status);
                Assert.True(device.WaitForLine("WRITE 2000 = 3"));
                byte[] reply = Read(port, 2000);
                // Reading 2000 back shows the value was stored: bytes 3 and 4 join big-endian to
                // 3.
                Assert.Equal(3, (reply[3] << 8) | reply[4]);
            }
        }
    }
}
