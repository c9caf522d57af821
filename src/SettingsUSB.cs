/*
 * Exposes the instrument settings as read-only, application-scoped properties on one shared
 * synchronized instance, Default. Each getter fetches its value by key through the
 * ApplicationSettingsBase indexer. The indexer takes the value from the applicationSettings
 * section of the .config. When the key is absent, it falls back to the DefaultSettingValue string,
 * converted to the property's type. InterfaceHID.FindTheHid reads VendorID and ProductID from
 * Default to look the device up.
 */
namespace TORVIRIA
{
    /// <summary>
    /// Application settings of the instrument: areas, batch size, memory size, the ideal pulse count,
    /// the USB ids and the command bytes. Each value can be changed in the program's .config file.
    /// </summary>
    internal sealed partial class SettingsUSB : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used; Synchronized wraps it so the one instance
        /// can be read from several threads at once.
        /// </summary>
        private static SettingsUSB defaultInstance = ((SettingsUSB)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SettingsUSB())));

        /// <summary>
        /// Always returns the same instance, and no property here has a setter, so the values
        /// change only through the .config.
        /// </summary>
        public static SettingsUSB Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Application-scoped, so there is no setter and Save never writes it; the value is loaded
        /// on first access and then kept for the process.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int QuantAreas
        {
            // The indexer returns the value boxed as the declared type, int, so the unboxing cast
            // must name that same type, or it throws InvalidCastException.
            get { return ((int)(this["QuantAreas"])); }
        }

        /// <summary>
        /// Declared as byte, so the .config value has to convert to a number from 0 to 255; the
        /// default is 6.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public byte QuantValores
        {
            get { return ((byte)(this["QuantValores"])); }
        }

        /// <summary>
        /// Default 32768 (2 to the 15th), held as int because it is beyond the 0–255 range of the
        /// byte settings.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32768")]
        public int TamMemoria
        {
            get { return ((int)(this["TamMemoria"])); }
        }

        /// <summary>
        /// Default 1000; nothing in this class checks its range, so any int from the .config is
        /// accepted.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int PulsosIdeal
        {
            get { return ((int)(this["PulsosIdeal"])); }
        }

        /// <summary>
        /// Passed, together with ProductID, to Hid.FindDevice by InterfaceHID.FindTheHid, whose
        /// result sets myDeviceDetected; USB ids are 16-bit, so only values up to 65535 can match.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4617")]
        public int VendorID
        {
            get { return ((int)(this["VendorID"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ProductID
        {
            get { return ((int)(this["ProductID"])); }
        }

        /// <summary>
        /// The five CMD1 settings default to 16, 32, 48, 64 and 80, multiples of 16 with no two
        /// alike, and all are bytes, so any .config value must fit in 0–255.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public byte CMD1REG
        {
            get { return ((byte)(this["CMD1REG"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public byte CMD1CALIB
        {
            get { return ((byte)(this["CMD1CALIB"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48")]
        public byte CMD1CONFIG
        {
            get { return ((byte)(this["CMD1CONFIG"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64")]
        public byte CMD1MEM
        {
            get { return ((byte)(this["CMD1MEM"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public byte CMD1SERIAL
        {
            get { return ((byte)(this["CMD1SERIAL"])); }
        }

        /// <summary>
        /// The thirteen CMD2 settings default to 1 through 13 in order of declaration, each value
        /// used once, all below the smallest CMD1 default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public byte CMD2LER
        {
            get { return ((byte)(this["CMD2LER"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public byte CMD2LIMP
        {
            get { return ((byte)(this["CMD2LIMP"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public byte CMD2QUANT
        {
            get { return ((byte)(this["CMD2QUANT"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public byte CMD2TEST
        {
            get { return ((byte)(this["CMD2TEST"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public byte CMD2REL
        {
            get { return ((byte)(this["CMD2REL"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public byte CMD2CALAUT
        {
            get { return ((byte)(this["CMD2CALAUT"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public byte CMD2MUDAPWM
        {
            get { return ((byte)(this["CMD2MUDAPWM"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public byte CMD2INIPUL
        {
            get { return ((byte)(this["CMD2INIPUL"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public byte CMD2INIMED
        {
            get { return ((byte)(this["CMD2INIMED"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public byte CMD2FINCAL
        {
            get { return ((byte)(this["CMD2FINCAL"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public byte CMD2OFFSET
        {
            get { return ((byte)(this["CMD2OFFSET"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public byte CMD2ZOFFSET
        {
            get { return ((byte)(this["CMD2ZOFFSET"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("13")]
        public byte CMD2GRAVAR
        {
            get { return ((byte)(this["CMD2GRAVAR"])); }
        }
    }
}
