namespace HitXLib.Protocols
{
    public enum FunctionCodes : byte
    {
        ReadHoldingRegisters = 3,
        WriteMultipleRegisters = 16,
    }

    /// <summary>
    /// One Modbus request: function code, start number, count and, for a write, the data (one
    /// frame byte per element).
    /// </summary>
    public class ModbusCommand
    {
        public ModbusCommand(byte fc)
        {
            this.FunctionCode = fc;
        }

        public byte FunctionCode { get; }

        public ushort Offset { get; set; }

        public int Count { get; set; }

        public int TransId { get; set; }

        public ushort[] Data { get; set; }
    }
}
