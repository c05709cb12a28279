/*
 * Keeps one user-scoped setting, ConnectionString, empty by default and read and written by name
 * through the settings base; Default is one synchronized shared instance.
 */
using System.Configuration;

namespace RallaRen.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ConnectionString
        {
            get { return (string)this["ConnectionString"]; }
            set { this["ConnectionString"] = value; }
        }
    }
}
