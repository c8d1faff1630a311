namespace EvroNex.Core;

public static class AppConstants
{
    /// <summary>نسخهٔ برنامه؛ همین مقدار برای بررسی نسخهٔ جدید به سرور بروزرسانی فرستاده می‌شود.</summary>
    public const string Version = "1.0.0";

    /// <summary>
    /// The EvroNex.exe the updater (010, key "EvroNex") installs: %ProgramData%\BrateRio\EvroNex.
    /// </summary>
    public static string InstalledExecutablePath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrateRio", "EvroNex", "EvroNex.exe");
}
