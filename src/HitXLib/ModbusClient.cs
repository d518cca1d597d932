/*
 * Runs one request and reply over an ICommClient. The codec encodes the frame and the client sends
 * it. The reply is then read in two steps, and the codec classifies it into a CommResponse that
 * also holds both frames.
 */
using System;

namespace HitXLib.Protocols
{
    public delegate void DataEventHandler(byte[] data);

    /// <summary>
    /// Modbus RTU master: sends one request to the slave at Address and reads its reply.
    /// </summary>
    public class ModbusClient
    {
        private readonly ModbusRtuCodec _codec;

        public ModbusClient(ModbusRtuCodec codec)
        {
            this._codec = codec;
        }

        public byte Address { get; set; }

        public event DataEventHandler OutgoingData;

        public event DataEventHandler IncommingData;

        public CommResponse ExecuteGeneric(ICommClient client, ModbusCommand command)
        {
            byte[] request = this._codec.EncodeRequest(this.Address, command);
            this.OutgoingData?.Invoke(request);
            client.Send(request);

            byte[] buffer = new byte[260];
            // Reads the first three bytes, which ReplyLength needs. If fewer arrive, there is no
            // second read, and the short reply later decodes as Timeout.
            int length = client.Receive(buffer, 0, 3);
            if (length == 3)
            {
                int total = this._codec.ReplyLength(buffer);
                // For a read reply whose byte count is 4, ReplyLength gives 9, so 6 more bytes are
                // read after the first three.
                length += client.Receive(buffer, 3, total - 3);
            }
            byte[] reply = new byte[length];
            Array.Copy(buffer, reply, length);
            // The IncommingData event fires only when at least one byte arrived.
            if (length > 0)
            {
                this.IncommingData?.Invoke(reply);
            }

            var data = new CommData { OutgoingData = new ByteBuffer(request), IncomingData = new ByteBuffer(reply) };
            return new CommResponse(this._codec.DecodeReply(this.Address, command, reply), data);
        }
    }
}
