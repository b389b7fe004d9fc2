namespace MC33816DevStudio.Properties
{
    /// <summary>
    /// User settings of the program. GenerateConstArrays chooses whether Generate MCU Code writes
    /// its data arrays as const.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool GenerateConstArrays
        {
            get { return (bool)this["GenerateConstArrays"]; }
            set { this["GenerateConstArrays"] = value; }
        }
    }
}
