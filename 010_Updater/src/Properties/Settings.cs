using System.Configuration;

namespace Updater.Properties
{
    /// <summary>
    /// The servers the form fetches its install and upgrade lists from (Updater.exe.config), defaulting to the
    /// code's own; each list path is appended to one of them.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting, DefaultSettingValue("http://downloads.example/")]
        public string DownloadsUrl => (string)this[nameof(DownloadsUrl)];

        [ApplicationScopedSetting, DefaultSettingValue("https://store.example/")]
        public string StoreUrl => (string)this[nameof(StoreUrl)];
    }
}
