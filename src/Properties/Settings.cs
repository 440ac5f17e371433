/*
 * Holds one synchronized, per-user settings instance whose savedData string list stores the task
 * lines and is never left null.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace WelviRa.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings _default = (Settings)Synchronized(new Settings());

        public Settings()
        {
            // With no default value, the setting reads null on first run, so an empty list is
            // supplied.
            if (savedData == null)
            {
                savedData = new StringCollection();
            }
        }

        public static Settings Default
        {
            get { return _default; }
        }

        [UserScopedSetting]
        public StringCollection savedData
        {
            get { return (StringCollection)this["savedData"]; }
            set { this["savedData"] = value; }
        }
    }
}
