/*
 * Carries the result of one request: a status chosen by the decoder, together with the raw
 * outgoing and incoming frames.
 */
namespace HitXLib.Protocols
{
    public enum CommResponseStatus
    {
        Successful,
        Timeout,
        BadCrc,
        ExceptionReply,
        WrongSlave,
        BadReply,
    }

    /// <summary>
    /// A raw frame as sent or received.
    /// </summary>
    public class ByteBuffer
    {
        private readonly byte[] _bytes;

        public ByteBuffer(byte[] bytes)
        {
            // Stores the caller's array itself, so later changes to that array show through.
            this._bytes = bytes;
        }

        public byte[] ToByteArray()
        {
            // Returns a copy, so callers cannot alter the stored frame.
            return (byte[])this._bytes.Clone();
        }
    }

    public class CommData
    {
        public ByteBuffer OutgoingData { get; set; }

        public ByteBuffer IncomingData { get; set; }
    }

    public class CommResponse
    {
        public CommResponse(CommResponseStatus status, CommData data)
        {
            this.Status = status;
            this.Data = data;
        }

        public CommResponseStatus Status { get; }

        public CommData Data { get; }
    }
}
