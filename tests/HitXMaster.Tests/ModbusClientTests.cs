/*
 * Checks ModbusClient with a ModbusRtuCodec against FakePort, which records the frame sent and
 * replays fixed reply bytes. Each test builds a command and runs it through Execute. It then
 * compares the sent frame, the returned data and the response status with expected byte arrays; an
 * empty reply drives the timeout path.
 */
using System;
using System.Collections.Generic;
using HitXLib.Protocols;
using Xunit;

namespace HitXMaster.Tests
{
    public class ModbusClientTests
    {
        /// <summary>
        /// Keeps the frame sent and hands out a canned reply; an empty reply is a silent port.
        /// </summary>
        private class FakePort : ICommClient
        {
            private readonly byte[] _reply;
            /// <summary>
            /// Counts the reply bytes Receive has handed out so far. It only grows, so the reply is
            /// served once and later calls get 0.
            /// </summary>
            private int _position;

            public FakePort(params byte[] reply)
            {
                this._reply = reply;
            }

            /// <summary>
            /// Holds only the last frame passed to Send.
            /// </summary>
            public byte[] Sent { get; private set; }

            public void Send(byte[] frame)
            {
                this.Sent = frame;
            }

            public int Receive(byte[] buffer, int offset, int count)
            {
                // Copies at most count bytes, starting where the previous call stopped. Once the
                // reply is used up, n is 0 and nothing is copied, which is all a silent port ever
                // returns.
                int n = Math.Min(count, this._reply.Length - this._position);
                Array.Copy(this._reply, this._position, buffer, offset, n);
                this._position += n;
                return n;
            }
        }

        private static CommResponse Execute(FakePort port, ModbusCommand command, List<byte[]> log)
        {
            var client = new ModbusClient(new ModbusRtuCodec()) { Address = 1 };
            // Both events add to one list, so the asserted order shows the request was raised
            // before the reply.
            client.OutgoingData += data => log.Add(data);
            client.IncommingData += data => log.Add(data);
            return client.ExecuteGeneric(port, command);
        }

        [Fact]
        public void ReadSendsRequestAndReturnsRawReply()
        {
            byte[] reply = { 0x01, 0x03, 0x02, 0x00, 0x2A, 0x39, 0x9B };
            var port = new FakePort(reply);
            var log = new List<byte[]>();
            var response = Execute(port, new ModbusCommand((byte)FunctionCodes.ReadHoldingRegisters) { Offset = 1006, Count = 1 }, log);

            byte[] request = { 0x01, 0x03, 0x03, 0xEE, 0x00, 0x01, 0xE4, 0x7B };
            Assert.Equal(CommResponseStatus.Successful, response.Status);
            Assert.Equal(request, port.Sent);
            Assert.Equal(request, response.Data.OutgoingData.ToByteArray());
            Assert.Equal(reply, response.Data.IncomingData.ToByteArray());
            Assert.Equal(new[] { request, reply }, log);
        }

        [Fact]
        public void WriteSendsOneBytePerDataElement()
        {
            var port = new FakePort(0x01, 0x10, 0x07, 0xD8, 0x00, 0x01, 0x80, 0x86);
            // The two ushort elements 0x00 and 0x14 must appear in the sent frame as the two
            // single bytes 0x00 0x14, not as two 16-bit words.
            var command = new ModbusCommand((byte)FunctionCodes.WriteMultipleRegisters) { Offset = 2008, Count = 1, Data = new ushort[] { 0x00, 0x14 } };
            var response = Execute(port, command, new List<byte[]>());

            Assert.Equal(CommResponseStatus.Successful, response.Status);
            Assert.Equal(new byte[] { 0x01, 0x10, 0x07, 0xD8, 0x00, 0x01, 0x02, 0x00, 0x14, 0xC2, 0x47 }, port.Sent);
        }

        /// <summary>
        /// Compared with the good read reply, the BadCrc case differs only in its last byte. The
        /// ExceptionReply case has 0x83 where the request's second byte is 0x03. The WrongSlave
        /// case begins with 0x02 while the client's Address is 1.
        /// </summary>
        [Theory]
        [InlineData(CommResponseStatus.BadCrc, new byte[] { 0x01, 0x03, 0x02, 0x00, 0x2A, 0x39, 0x9C })]
        [InlineData(CommResponseStatus.ExceptionReply, new byte[] { 0x01, 0x83, 0x02, 0xC0, 0xF1 })]
        [InlineData(CommResponseStatus.WrongSlave, new byte[] { 0x02, 0x03, 0x02, 0x00, 0x2A, 0x7D, 0x9B })]
        [InlineData(CommResponseStatus.Timeout, new byte[0])]
        public void BadReplyGivesFailureStatus(CommResponseStatus expected, byte[] reply)
        {
            var response = Execute(new FakePort(reply), new ModbusCommand((byte)FunctionCodes.ReadHoldingRegisters) { Offset = 1006, Count = 1 }, new List<byte[]>());

            Assert.Equal(expected, response.Status);
        }
    }
}
