using System.Windows.Forms;

namespace HitXCommon
{
    public enum CommunicationMode
    {
        RTU,
    }

    public enum DisplayFormat
    {
        Hexadecimal,
    }

    /// <summary>
    /// A combo box item: Name is shown, Value is the device's code for it.
    /// </summary>
    public class Unit
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class MyTabControl : TabControl
    {
    }

    public class DataTab : TabPage
    {
    }
}
