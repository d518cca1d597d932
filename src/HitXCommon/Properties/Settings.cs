/*
 * Holds the serial and slave settings as user-scoped values of the .NET settings system, each
 * typed property reading and writing the base indexer under its own key. All callers share one
 * instance through Default. A value that was never saved falls back to the string in its
 * DefaultSettingValue attribute, converted to the property's type.
 */
using System.Configuration;
using System.IO.Ports;

namespace HitXCommon.Properties
{
    /// <summary>
    /// The user's port settings, saved by Save() and read back at the next start.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized, and every caller shares this one object.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each getter casts the boxed value straight to the property type, so the value stored
        /// under a key must already have that type or the cast throws InvalidCastException.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("RTU")]
        public string CommunicationMode
        {
            get { return (string)this["CommunicationMode"]; }
            set { this["CommunicationMode"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("/dev/ttyUSB90")]
        public string PortName
        {
            get { return (string)this["PortName"]; }
            set { this["PortName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("9600")]
        public int Baud
        {
            get { return (int)this["Baud"]; }
            set { this["Baud"] = value; }
        }

        /// <summary>
        /// The default text is parsed by name into the enum, so "None" becomes Parity.None;
        /// StopBits below works the same way.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("None")]
        public Parity Parity
        {
            get { return (Parity)this["Parity"]; }
            set { this["Parity"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public ushort StartAddress
        {
            get { return (ushort)this["StartAddress"]; }
            set { this["StartAddress"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public ushort DataLength
        {
            get { return (ushort)this["DataLength"]; }
            set { this["DataLength"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public byte SlaveId
        {
            get { return (byte)this["SlaveId"]; }
            set { this["SlaveId"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int SlaveDelay
        {
            get { return (int)this["SlaveDelay"]; }
            set { this["SlaveDelay"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("8")]
        public int DataBits
        {
            get { return (int)this["DataBits"]; }
            set { this["DataBits"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("One")]
        public StopBits StopBits
        {
            get { return (StopBits)this["StopBits"]; }
            set { this["StopBits"] = value; }
        }

        /// <summary>
        /// Kept as text rather than as a number, unlike SlaveId.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public string SlaveIDValues
        {
            get { return (string)this["SlaveIDValues"]; }
            set { this["SlaveIDValues"] = value; }
        }
    }
}
