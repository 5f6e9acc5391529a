/*
 * Keeps the last path, maximized state, window position and size per user between runs, and holds
 * a read-only crash-report end point at application scope. Each property reads and writes its
 * value by name through the ApplicationSettingsBase indexer.
 */
using System.Configuration;
using System.Drawing;

namespace Cyreza.EcuSim.Properties
{
    /// <summary>
    /// The user's settings, saved between runs, and the crash-report end point, an application
    /// setting in CyrezaEcuSim.exe.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single shared instance so that settings can be read and written
        /// from more than one thread.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastPath
        {
            get { return (string)this["LastPath"]; }
            set { this["LastPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Maximized
        {
            get { return (bool)this["Maximized"]; }
            set { this["Maximized"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point Location
        {
            get { return (Point)this["Location"]; }
            set { this["Location"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Size Size
        {
            get { return (Size)this["Size"]; }
            set { this["Size"] = value; }
        }

        /// <summary>
        /// This setting is application-scoped and has no setter. Its value comes from the config
        /// file or this default, and code only reads it.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://search-logging.example/")]
        public string CrashReportEndPoint
        {
            get { return (string)this["CrashReportEndPoint"]; }
        }
    }
}
