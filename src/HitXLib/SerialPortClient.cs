using System;
using System.IO.Ports;

namespace HitXLib.Protocols
{
    /// <summary>
    /// A byte link to a slave: sends a frame, then receives up to count bytes, fewer when the
    /// link stays silent past its timeout.
    /// </summary>
    public interface ICommClient
    {
        void Send(byte[] frame);

        int Receive(byte[] buffer, int offset, int count);
    }

    public static class SerialPortExtensions
    {
        public static ICommClient GetClient(this SerialPort port)
        {
            return new SerialPortClient(port);
        }
    }

    public class SerialPortClient : ICommClient
    {
        private readonly SerialPort _port;

        public SerialPortClient(SerialPort port)
        {
            this._port = port;
            this._port.ReadTimeout = 1000;
        }

        public void Send(byte[] frame)
        {
            // A late reply to an earlier request must not be read as this one's.
            this._port.DiscardInBuffer();
            this._port.Write(frame, 0, frame.Length);
        }

        public int Receive(byte[] buffer, int offset, int count)
        {
            int read = 0;
            try
            {
                while (read < count)
                {
                    read += this._port.Read(buffer, offset + read, count - read);
                }
            }
            catch (TimeoutException)
            {
            }
            return read;
        }
    }
}
