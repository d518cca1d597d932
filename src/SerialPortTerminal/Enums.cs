using System.IO.Ports;
using System.Windows.Forms;



namespace SerialPortTerminal
{
    #region enum
  
    // Mode of representation of incoming data
    public enum DataMode { Text, Hex }
    public enum LogMsgType { Incoming, Outgoing, Normal, Warning, Error };
    #endregion
}
