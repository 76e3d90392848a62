using System.Configuration;
using System.Globalization;

namespace HCDatabaseEditor.Properties
{
    /// <summary>
    /// The editor's user settings: the culture its language resources are read in.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("en-GB")]
        public CultureInfo Culture
        {
            get => (CultureInfo)this["Culture"];
            set => this["Culture"] = value;
        }
    }
}
