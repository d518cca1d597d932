/*
 * Converts between Modbus commands and RTU frames. EncodeRequest builds the request, and
 * ReplyLength lets the caller size the read after three bytes. DecodeReply checks the finished
 * reply in a fixed order: length, CRC, address, then function code.
 */
namespace HitXLib.Protocols
{
    /// <summary>
    /// Modbus RTU framing: address, function, body, CRC-16/Modbus sent low byte first.
    /// </summary>
    public class ModbusRtuCodec
    {
        /// <summary>
        /// Reflected CRC-16 with start value 0xFFFF and polynomial 0xA001, computed over the first
        /// count bytes only.
        /// </summary>
        public static ushort Crc16(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// Read: address, 3, offset, count. Write: address, 16, offset, count, byte count, then
        /// the low byte of each Data element.
        /// </summary>
        public byte[] EncodeRequest(byte address, ModbusCommand command)
        {
            int dataLength = command.FunctionCode == (byte)FunctionCodes.WriteMultipleRegisters ? command.Data.Length : 0;
            // A read takes eight bytes: six header bytes and the CRC. A write adds a byte count
            // and one byte per Data element, so three elements give 12 bytes.
            byte[] frame = new byte[dataLength > 0 ? 9 + dataLength : 8];
            frame[0] = address;
            frame[1] = command.FunctionCode;
            frame[2] = (byte)(command.Offset >> 8);
            frame[3] = (byte)command.Offset;
            frame[4] = (byte)(command.Count >> 8);
            frame[5] = (byte)command.Count;
            if (dataLength > 0)
            {
                frame[6] = (byte)dataLength;
                for (int i = 0; i < dataLength; i++)
                {
                    frame[7 + i] = (byte)command.Data[i];
                }
            }
            AppendCrc(frame);
            return frame;
        }

        /// <summary>
        /// The whole reply length, known from its first three bytes.
        /// </summary>
        public int ReplyLength(byte[] head)
        {
            // A set high bit marks an exception reply: address, function, code and two CRC bytes.
            if ((head[1] & 0x80) != 0)
            {
                return 5;
            }
            if (head[1] == (byte)FunctionCodes.ReadHoldingRegisters)
            {
                // Five fixed bytes plus the byte count, so a count of 4 gives 9.
                return 5 + head[2];
            }
            if (head[1] == (byte)FunctionCodes.WriteMultipleRegisters)
            {
                return 8;
            }
            // Any other function stops after the first three bytes.
            return 3;
        }

        public CommResponseStatus DecodeReply(byte address, ModbusCommand command, byte[] reply)
        {
            if (reply.Length < 5 || reply.Length < this.ReplyLength(reply))
            {
                return CommResponseStatus.Timeout;
            }
            ushort crc = Crc16(reply, reply.Length - 2);
            // This is checked before the address, so a damaged frame is reported as BadCrc, not
            // WrongSlave.
            if (reply[reply.Length - 2] != (byte)crc || reply[reply.Length - 1] != (byte)(crc >> 8))
            {
                return CommResponseStatus.BadCrc;
            }
            if (reply[0] != address)
            {
                return CommResponseStatus.WrongSlave;
            }
            if (reply[1] == (command.FunctionCode | 0x80))
            {
                return CommResponseStatus.ExceptionReply;
            }
            return reply[1] == command.FunctionCode ? CommResponseStatus.Successful : CommResponseStatus.BadReply;
        }

        private static void AppendCrc(byte[] frame)
        {
            // The frame must already reserve its last two bytes, which this overwrites with the
            // CRC.
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }
    }
}
